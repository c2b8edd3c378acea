// Stands in for the Unity engine's own frame loop: it keeps the live game objects and behaviours,
// sends them the engine's messages by reflection (any access level, as the engine does), steps
// the coroutines and advances Time. The host (stubs/Host) calls Step once a frame and Shutdown at
// the end. A message that throws is logged to standard error and the loop goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Internal
{
	public static class PlayerLoop
	{
		/// <summary>Frame rate when the game asks for none (Application.targetFrameRate -1), as on a phone.</summary>
		private const int DEFAULT_FRAME_RATE = 30;

		private static readonly List<GameObject> objects_ = new List<GameObject>();
		private static readonly List<MonoBehaviour> behaviours_ = new List<MonoBehaviour>();
		private static readonly List<Coroutine> coroutines_ = new List<Coroutine>();
		private static readonly Dictionary<(Type, string), MethodInfo> messages_ = new Dictionary<(Type, string), MethodInfo>();
		private static double time_;
		private static double fixedTime_;
		private static bool quitRequested_;

		/// <summary>Seconds one frame lasts at the frame rate the game asks for.</summary>
		public static float FrameTime
		{
			get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : DEFAULT_FRAME_RATE); }
		}

		/// <summary>True once the game has called Application.Quit.</summary>
		public static bool IsQuitRequested
		{
			get { return quitRequested_; }
		}

		internal static void RequestQuit()
		{
			quitRequested_ = true;
		}

		internal static void Add(GameObject gameObject)
		{
			objects_.Add(gameObject);
		}

		internal static void Add(MonoBehaviour behaviour)
		{
			behaviours_.Add(behaviour);
			if (behaviour.gameObject.activeSelf)
			{
				Wake(behaviour);
			}
		}

		internal static GameObject Find(string name)
		{
			foreach (GameObject gameObject in objects_)
			{
				if (gameObject.activeSelf && gameObject.name == name)
				{
					return gameObject;
				}
			}
			return null;
		}

		/// <summary>An object woken for the first time wakes its behaviours; one put to sleep loses its coroutines.</summary>
		internal static void ActiveChanged(GameObject gameObject)
		{
			foreach (MonoBehaviour behaviour in gameObject.GetComponents().ToArray())
			{
				if (gameObject.activeSelf)
				{
					Wake(behaviour);
				}
				else
				{
					foreach (Coroutine coroutine in coroutines_)
					{
						if (coroutine.Owner == behaviour)
						{
							coroutine.Stop();
						}
					}
				}
			}
		}

		private static void Wake(MonoBehaviour behaviour)
		{
			if (!behaviour.awake_)
			{
				behaviour.awake_ = true;
				Send(behaviour, "Awake");
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(owner, routine);
			coroutines_.Add(coroutine);
			coroutine.Resume();
			return coroutine;
		}

		/// <summary>
		/// Runs one frame: Start for behaviours new since the last frame (after OnApplicationPause(false),
		/// which the engine sends as an object starts), the FixedUpdate steps that fit into the frame,
		/// Update, the coroutines whose wait is over, LateUpdate.
		/// </summary>
		public static void Step()
		{
			float frameTime = FrameTime;
			Time.frameCount = Time.frameCount + 1;
			foreach (MonoBehaviour behaviour in GetLive())
			{
				if (!behaviour.started_)
				{
					behaviour.started_ = true;
					Send(behaviour, "OnApplicationPause", false);
					Send(behaviour, "Start");
				}
			}
			time_ += frameTime;
			while (fixedTime_ + Time.fixedDeltaTime <= time_)
			{
				fixedTime_ += Time.fixedDeltaTime;
				Time.time = (float)fixedTime_;
				Time.deltaTime = Time.fixedDeltaTime;
				SendAll("FixedUpdate");
			}
			Time.time = (float)time_;
			Time.deltaTime = frameTime;
			SendAll("Update");
			foreach (Coroutine coroutine in coroutines_.ToArray())
			{
				if (!coroutine.Done && coroutine.IsReady())
				{
					coroutine.Resume();
				}
			}
			coroutines_.RemoveAll(c => c.Done);
			SendAll("LateUpdate");
		}

		/// <summary>Ends the game as the engine does: OnApplicationQuit to the live behaviours, then OnDestroy to every woken one.</summary>
		public static void Shutdown()
		{
			foreach (MonoBehaviour behaviour in GetLive())
			{
				Send(behaviour, "OnApplicationQuit");
			}
			foreach (MonoBehaviour behaviour in behaviours_.ToArray())
			{
				if (behaviour.awake_)
				{
					Send(behaviour, "OnDestroy");
				}
			}
			coroutines_.Clear();
			behaviours_.Clear();
			objects_.Clear();
		}

		/// <summary>Behaviours that are awake and on an active object.</summary>
		private static MonoBehaviour[] GetLive()
		{
			return behaviours_.FindAll(b => b.awake_ && b.gameObject.activeSelf).ToArray();
		}

		private static void SendAll(string message)
		{
			foreach (MonoBehaviour behaviour in GetLive())
			{
				if (behaviour.started_)
				{
					Send(behaviour, message);
				}
			}
		}

		/// <summary>Calls the behaviour's method of that name, if its class has one; an IEnumerator it returns runs as a coroutine.</summary>
		private static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method = GetMessage(behaviour.GetType(), message, args.Length);
			if (method == null)
			{
				return;
			}
			try
			{
				IEnumerator routine = method.Invoke(behaviour, args) as IEnumerator;
				if (routine != null)
				{
					StartCoroutine(behaviour, routine);
				}
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}

		private static MethodInfo GetMessage(Type type, string message, int argCount)
		{
			MethodInfo method;
			if (messages_.TryGetValue((type, message), out method))
			{
				return method;
			}
			for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == message && m.GetParameters().Length == argCount)
					{
						method = m;
						break;
					}
				}
			}
			messages_[(type, message)] = method;
			return method;
		}
	}
}
