// Stands in for the Unity engine: an object of the scene that carries behaviours (MonoBehaviour
// components). The frame loop (Internal/PlayerLoop) sends the engine's messages to the behaviours
// of active objects.
using System.Collections.Generic;
using UnityEngine.Internal;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		private bool active_ = true;
		private readonly List<MonoBehaviour> components_ = new List<MonoBehaviour>();

		public GameObject(string name)
		{
			this.name = name;
			PlayerLoop.Add(this);
		}

		public bool activeSelf
		{
			get { return active_; }
		}

		/// <summary>The active object of that name, or null.</summary>
		public static GameObject Find(string name)
		{
			return PlayerLoop.Find(name);
		}

		public void SetActive(bool value)
		{
			if (active_ == value)
			{
				return;
			}
			active_ = value;
			PlayerLoop.ActiveChanged(this);
		}

		/// <summary>The first component of type T on this object, or null.</summary>
		public T GetComponent<T>()
		{
			foreach (MonoBehaviour component in components_)
			{
				if (component is T)
				{
					return (T)(object)component;
				}
			}
			return default(T);
		}

		/// <summary>Creates a behaviour of type T on this object; it is woken (Awake) at once if the object is active.</summary>
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components_.Add(component);
			PlayerLoop.Add(component);
			return component;
		}

		internal List<MonoBehaviour> GetComponents()
		{
			return components_;
		}
	}
}
