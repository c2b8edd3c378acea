// Stands in for the Unity engine: a script component. The frame loop (Internal/PlayerLoop) calls
// the script's Awake, Start, FixedUpdate, Update, LateUpdate, OnApplicationPause,
// OnApplicationQuit and OnDestroy methods, whatever their access, as the engine does.
using System.Collections;
using UnityEngine.Internal;

namespace UnityEngine
{
	public class MonoBehaviour : Object
	{
		private GameObject gameObject_;
		internal bool awake_;
		internal bool started_;

		public GameObject gameObject
		{
			get { return gameObject_; }
			internal set { gameObject_ = value; }
		}

		/// <summary>Runs the routine up to its first yield now, and on from each yield in later frames.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return PlayerLoop.StartCoroutine(this, routine);
		}
	}
}
