using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using ProtoBuf;
using sg;
using UnityEngine;

/// <summary>
/// Between the connection (sg.NetManager) and the game: sends the requests NetSender makes, reads
/// received bodies into messages and calls their handlers.
///
/// Handlers are the methods marked [PacketHandlerAttribute(opcode, messageType)] (those of
/// NetReceiver); they are found by reflection in this assembly and called on the shared instance
/// of their class (its static Instance, e.g. Singleton&lt;NetReceiver&gt;.Instance).
///
/// Login requests (the login-server opcodes, entering the game server and reconnecting) always go
/// to the connection, which opens itself when needed. Other game-server requests made while the
/// game-server session is down (connection lost, or not re-entered after a reconnect) are kept and
/// sent by SendCacheRequestQueue once the session is back; heartbeats are not kept.
/// </summary>
public class PacketManager
{
	private class Handler
	{
		public MethodInfo method;
		public Type messageType;
		public Type receiverType;
	}

	private NetManager netManager_;
	private Dictionary<PacketOpcode, Handler> handlers_;
	private readonly Queue<KeyValuePair<PacketOpcode, object>> cache_ = new Queue<KeyValuePair<PacketOpcode, object>>();

	/// <summary>The connection requests go to (the NetManager registers itself when made).</summary>
	public void SetNetManager(NetManager netManager)
	{
		netManager_ = netManager;
	}

	public void SendRequest(PacketOpcode opcode, object message)
	{
		if (netManager_ == null)
		{
			Debug.LogError("[PacketManager] no connection for " + opcode);
			return;
		}
		if (IsLoginRequest(opcode) || netManager_.IsSessionReady())
		{
			netManager_.Send(opcode, message);
		}
		else if (opcode != PacketOpcode.C2GS_HEARTBEAT_REQ)
		{
			cache_.Enqueue(new KeyValuePair<PacketOpcode, object>(opcode, message));
		}
	}

	/// <summary>Sends the requests kept while the game-server session was down, in order.</summary>
	public void SendCacheRequestQueue()
	{
		while (cache_.Count > 0 && netManager_ != null && netManager_.IsSessionReady())
		{
			KeyValuePair<PacketOpcode, object> request = cache_.Dequeue();
			netManager_.Send(request.Key, request.Value);
		}
	}

	/// <summary>
	/// Reads a received body as the message class of the opcode's handler. Null when no handler
	/// takes the opcode.
	/// </summary>
	public Packet HandlePacketStream(PacketOpcode opcode, Stream stream)
	{
		Handler handler;
		if (!GetHandlers().TryGetValue(opcode, out handler))
		{
			return null;
		}
		object message = Serializer.NonGeneric.Deserialize(handler.messageType, stream);
		return new Packet(opcode, message);
	}

	/// <summary>Calls the handler of the packet's opcode.</summary>
	public void DispatchPacket(Packet pak)
	{
		Handler handler;
		if (!GetHandlers().TryGetValue(pak.m_packetType, out handler))
		{
			return;
		}
		object receiver = GetSharedInstance(handler.receiverType);
		try
		{
			handler.method.Invoke(receiver, new object[] { pak });
		}
		catch (TargetInvocationException e) when (e.InnerException != null)
		{
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
	}

	private static bool IsLoginRequest(PacketOpcode opcode)
	{
		return (int)opcode < (int)PacketOpcode.C2GS_LOGIN_GAME_SERVER_REQ
			|| opcode == PacketOpcode.C2GS_LOGIN_GAME_SERVER_REQ
			|| opcode == PacketOpcode.C2GS_RECONNECT_REQ;
	}

	private Dictionary<PacketOpcode, Handler> GetHandlers()
	{
		if (handlers_ != null)
		{
			return handlers_;
		}
		Dictionary<PacketOpcode, Handler> handlers = new Dictionary<PacketOpcode, Handler>();
		Type[] types;
		try
		{
			types = typeof(PacketManager).Assembly.GetTypes();
		}
		catch (ReflectionTypeLoadException e)
		{
			types = e.Types;
		}
		foreach (Type type in types)
		{
			if (type == null)
			{
				continue;
			}
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				PacketHandlerAttribute attr = method.GetCustomAttribute<PacketHandlerAttribute>();
				if (attr == null)
				{
					continue;
				}
				Handler handler = new Handler();
				handler.method = method;
				handler.messageType = attr.MessageType;
				handler.receiverType = type;
				handlers[attr.Opcode] = handler;
			}
		}
		handlers_ = handlers;
		return handlers_;
	}

	private static object GetSharedInstance(Type type)
	{
		const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
		PropertyInfo property = type.GetProperty("Instance", flags);
		if (property != null)
		{
			return property.GetValue(null);
		}
		return typeof(Singleton<>).MakeGenericType(type).GetProperty("Instance", flags).GetValue(null);
	}
}
