using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;
using ProtoBuf;
using UnityEngine;

namespace sg
{
	/// <summary>
	/// The TCP connection to the login/game server, stepped from FixedUpdate on the main thread.
	///
	/// Framing, both ways: a 4-byte header, then the body (one protobuf-net message).
	///   header[0..1] body length, header[2..3] opcode (PacketOpcode), both big-endian.
	/// OnEncrypt gets each whole outgoing packet before it is queued, OnDecrypt each incoming 4-byte
	/// header before it is read; a subclass turns the header cipher on (GSNetManager.StartCrypt).
	/// Incoming packets are read and handled one at a time, so a handler that turns the cipher on
	/// does so before the next header is decrypted. With m_sequencePacket set, the next packet waits
	/// until BeCanGetNextMessage() allows it.
	///
	/// The first packet sent while not connected opens the connection to ThirdPartyPlatform's
	/// LoginAdress:Port; packets sent while connecting go out once connected. When a connection that
	/// had been made is lost, it is opened again every RECONNECT_DELAY seconds (ReconnectServer), and
	/// ReconnectDoneProc reports each attempt.
	/// </summary>
	public class NetManager : MonoBehaviour
	{
		public const int HEADER_SIZE = 4;
		public const int MAX_BODY_SIZE = 0xFFFF;
		/// <summary>Seconds between two attempts to get a lost connection back.</summary>
		public static readonly float RECONNECT_DELAY = 3f;
		/// <summary>Seconds a connection attempt may take.</summary>
		public static readonly float CONNECT_TIMEOUT = 10f;

		protected ConnectionState m_state = ConnectionState.NotConnect;
		protected bool m_sequencePacket;
		protected int reconnectCount;
		/// <summary>Seconds since the connection was lost, counted towards the next attempt.</summary>
		protected float reconnectInterval;
		protected bool isEncryptProtol;
		protected PacketCrypt packetCrypt;
		/// <summary>SRP session key of the login; keys the PacketCrypt.</summary>
		public byte[] sessionKey;

		private Socket socket_;
		private Task connectTask_;
		private float connectTime_;
		private string host_;
		private int port_;
		private bool reconnecting_;
		private bool hadConnection_;

		private readonly Queue<byte[]> outgoing_ = new Queue<byte[]>();
		private byte[] sending_;
		private int sendingOffset_;

		private readonly byte[] readBuffer_ = new byte[8192];
		private byte[] incoming_ = new byte[8192];
		private int incomingCount_;
		private bool haveHeader_;
		private int bodyLength_;
		private PacketOpcode bodyOpcode_;

		public NetManager()
		{
			Singleton<PacketManager>.Instance.SetNetManager(this);
		}

		public bool Connected
		{
			get { return m_state == ConnectionState.Connected; }
		}

		/// <summary>True while there is a socket, connected or still connecting.</summary>
		public bool IsValidate()
		{
			return socket_ != null;
		}

		/// <summary>Game-server requests can go out: connected, with the session's cipher on.</summary>
		public bool IsSessionReady()
		{
			return m_state == ConnectionState.Connected && isEncryptProtol;
		}

		/// <summary>Opens a connection to host:port, closing any open one.</summary>
		public void Connect(string host, int port)
		{
			CloseSocket();
			host_ = host;
			port_ = port;
			if (string.IsNullOrEmpty(host))
			{
				Debug.LogError("[NetManager] no server address to connect to");
				ConnectDone(false);
				return;
			}
			socket_ = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			socket_.NoDelay = true;
			m_state = ConnectionState.Connecting;
			connectTime_ = 0f;
			try
			{
				connectTask_ = socket_.ConnectAsync(host, port);
			}
			catch (Exception e)
			{
				Debug.LogError("[NetManager] connect to " + host + ":" + port + " failed: " + e.Message);
				CloseSocket();
				ConnectDone(false);
			}
		}

		/// <summary>Closes the connection; a connection that had been made is opened again later.</summary>
		public void Disconnect()
		{
			CloseSocket();
			m_state = ConnectionState.NotConnect;
			reconnecting_ = false;
			reconnectInterval = 0f;
		}

		/// <summary>
		/// Frames and queues one message. Not connected: opens the connection to the login address
		/// first (the last address after a connection was made).
		/// </summary>
		public void Send(PacketOpcode opcode, object message)
		{
			if (m_state != ConnectionState.Connected && m_state != ConnectionState.Connecting)
			{
				if (host_ == null)
				{
					Connect(ThirdPartyPlatform.LoginAdress, ThirdPartyPlatform.Port);
				}
				else
				{
					Connect(host_, port_);
				}
				if (m_state != ConnectionState.Connecting)
				{
					return;
				}
			}
			MemoryStream body = new MemoryStream();
			if (message != null)
			{
				Serializer.NonGeneric.Serialize(body, message);
			}
			if (body.Length > MAX_BODY_SIZE)
			{
				Debug.LogError("[NetManager] " + opcode + " is too long to send: " + body.Length + " bytes");
				return;
			}
			byte[] packet = new byte[HEADER_SIZE + body.Length];
			packet[0] = (byte)(body.Length >> 8);
			packet[1] = (byte)body.Length;
			packet[2] = (byte)((int)opcode >> 8);
			packet[3] = (byte)opcode;
			body.Position = 0;
			body.Read(packet, HEADER_SIZE, (int)body.Length);
			OnEncrypt(packet);
			outgoing_.Enqueue(packet);
			if (m_state == ConnectionState.Connected)
			{
				Flush();
			}
		}

		public virtual bool BeCanGetNextMessage()
		{
			return true;
		}

		/// <summary>Called with each whole outgoing packet (header first) before it is queued.</summary>
		public virtual void OnEncrypt(byte[] data)
		{
		}

		/// <summary>Called with each 4-byte incoming header before it is read.</summary>
		public virtual void OnDecrypt(byte[] data)
		{
		}

		/// <summary>Drops the connection and opens a new one to the same server.</summary>
		protected virtual void ReconnectServer()
		{
			CloseSocket();
			m_state = ConnectionState.NotConnect;
			reconnectInterval = 0f;
			if (host_ == null)
			{
				ReconnectDoneProc(ConnectionState.NotConnect);
				return;
			}
			reconnecting_ = true;
			Connect(host_, port_);
		}

		/// <summary>Result of a ReconnectServer attempt: Connected, or ConnectFailed / NotConnect.</summary>
		protected virtual void ReconnectDoneProc(ConnectionState state)
		{
		}

		/// <summary>Hands a received packet to its handler.</summary>
		protected virtual void OnPacket(Packet pak)
		{
			Singleton<PacketManager>.Instance.DispatchPacket(pak);
		}

		public virtual void FixedUpdate()
		{
			if (m_state == ConnectionState.Connecting)
			{
				StepConnect();
			}
			if (m_state == ConnectionState.Connected)
			{
				Flush();
				if (m_state == ConnectionState.Connected)
				{
					Receive();
				}
				if (m_state == ConnectionState.Connected)
				{
					HandleReceived();
				}
			}
			if (hadConnection_ && !reconnecting_
				&& (m_state == ConnectionState.NotConnect || m_state == ConnectionState.ConnectFailed))
			{
				reconnectInterval += Time.fixedDeltaTime;
				if (reconnectInterval >= RECONNECT_DELAY)
				{
					ReconnectServer();
				}
			}
		}

		private void OnApplicationQuit()
		{
			CloseSocket();
		}

		private void StepConnect()
		{
			if (!connectTask_.IsCompleted)
			{
				connectTime_ += Time.fixedDeltaTime;
				if (connectTime_ >= CONNECT_TIMEOUT)
				{
					Debug.LogError("[NetManager] connect to " + host_ + ":" + port_ + " timed out");
					CloseSocket();
					ConnectDone(false);
				}
				return;
			}
			if (connectTask_.IsFaulted || connectTask_.IsCanceled)
			{
				Exception e = connectTask_.Exception == null ? null : connectTask_.Exception.GetBaseException();
				Debug.LogError("[NetManager] connect to " + host_ + ":" + port_ + " failed: " + (e == null ? "cancelled" : e.Message));
				CloseSocket();
				ConnectDone(false);
				return;
			}
			connectTask_ = null;
			ConnectDone(true);
		}

		private void ConnectDone(bool ok)
		{
			m_state = ok ? ConnectionState.Connected : ConnectionState.ConnectFailed;
			if (ok)
			{
				hadConnection_ = true;
			}
			else
			{
				outgoing_.Clear();
				sending_ = null;
			}
			if (reconnecting_)
			{
				reconnecting_ = false;
				ReconnectDoneProc(m_state);
			}
		}

		private void Flush()
		{
			try
			{
				while (true)
				{
					if (sending_ == null)
					{
						if (outgoing_.Count == 0)
						{
							return;
						}
						sending_ = outgoing_.Dequeue();
						sendingOffset_ = 0;
					}
					int sent = socket_.Send(sending_, sendingOffset_, sending_.Length - sendingOffset_, SocketFlags.None);
					sendingOffset_ += sent;
					if (sendingOffset_ < sending_.Length)
					{
						return;
					}
					sending_ = null;
				}
			}
			catch (Exception e)
			{
				ConnectionLost(e.Message);
			}
		}

		private void Receive()
		{
			try
			{
				while (socket_.Available > 0)
				{
					int n = socket_.Receive(readBuffer_, 0, Math.Min(readBuffer_.Length, socket_.Available), SocketFlags.None);
					if (n <= 0)
					{
						ConnectionLost("closed by the server");
						return;
					}
					if (incomingCount_ + n > incoming_.Length)
					{
						Array.Resize(ref incoming_, Math.Max(incoming_.Length * 2, incomingCount_ + n));
					}
					Buffer.BlockCopy(readBuffer_, 0, incoming_, incomingCount_, n);
					incomingCount_ += n;
				}
				if (socket_.Poll(0, SelectMode.SelectRead) && socket_.Available == 0)
				{
					ConnectionLost("closed by the server");
				}
			}
			catch (Exception e)
			{
				ConnectionLost(e.Message);
			}
		}

		private void HandleReceived()
		{
			while (m_state == ConnectionState.Connected)
			{
				if (m_sequencePacket && !BeCanGetNextMessage())
				{
					return;
				}
				if (!haveHeader_)
				{
					if (incomingCount_ < HEADER_SIZE)
					{
						return;
					}
					byte[] header = new byte[HEADER_SIZE];
					Buffer.BlockCopy(incoming_, 0, header, 0, HEADER_SIZE);
					Consume(HEADER_SIZE);
					OnDecrypt(header);
					bodyLength_ = (header[0] << 8) | header[1];
					bodyOpcode_ = (PacketOpcode)((header[2] << 8) | header[3]);
					haveHeader_ = true;
				}
				if (incomingCount_ < bodyLength_)
				{
					return;
				}
				byte[] body = new byte[bodyLength_];
				Buffer.BlockCopy(incoming_, 0, body, 0, bodyLength_);
				Consume(bodyLength_);
				haveHeader_ = false;
				Packet pak;
				try
				{
					pak = Packet.Parse(bodyOpcode_, new MemoryStream(body));
				}
				catch (Exception e)
				{
					Debug.LogError("[NetManager] cannot read " + bodyOpcode_ + ": " + e.Message);
					continue;
				}
				if (pak == null)
				{
					Debug.LogWarning("[NetManager] no handler for opcode " + (int)bodyOpcode_);
					continue;
				}
				try
				{
					OnPacket(pak);
				}
				catch (Exception e)
				{
					Debug.LogError("[NetManager] handler of " + bodyOpcode_ + " failed: " + e);
				}
			}
		}

		private void Consume(int count)
		{
			Buffer.BlockCopy(incoming_, count, incoming_, 0, incomingCount_ - count);
			incomingCount_ -= count;
		}

		private void ConnectionLost(string reason)
		{
			Debug.LogWarning("[NetManager] connection lost: " + reason);
			CloseSocket();
			m_state = ConnectionState.ConnectFailed;
		}

		private void CloseSocket()
		{
			if (socket_ != null)
			{
				try
				{
					socket_.Close();
				}
				catch (Exception)
				{
				}
				socket_ = null;
			}
			connectTask_ = null;
			outgoing_.Clear();
			sending_ = null;
			incomingCount_ = 0;
			haveHeader_ = false;
		}
	}
}
