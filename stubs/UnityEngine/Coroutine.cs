// Stands in for the Unity engine: a running coroutine. What the routine yields says when it goes
// on: null (or anything else) the next frame, WaitForSeconds once that much game time has passed,
// a WWW once its download is done, a Coroutine (or an IEnumerator, run as one) once it has ended.
using System;
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		private readonly MonoBehaviour owner_;
		private readonly IEnumerator routine_;
		private object wait_;
		private int resumeFrame_;
		private float resumeTime_;
		private bool done_;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			owner_ = owner;
			routine_ = routine;
		}

		internal MonoBehaviour Owner
		{
			get { return owner_; }
		}

		internal bool Done
		{
			get { return done_; }
		}

		/// <summary>Runs the routine to its next yield.</summary>
		internal void Resume()
		{
			try
			{
				if (!routine_.MoveNext())
				{
					done_ = true;
					return;
				}
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				done_ = true;
				return;
			}
			wait_ = routine_.Current;
			resumeFrame_ = Time.frameCount + 1;
			if (wait_ is WaitForSeconds)
			{
				resumeTime_ = Time.time + ((WaitForSeconds)wait_).seconds_;
			}
			else if (wait_ is IEnumerator)
			{
				wait_ = owner_.StartCoroutine((IEnumerator)wait_);
			}
		}

		/// <summary>True when what the routine waits for has come.</summary>
		internal bool IsReady()
		{
			if (Time.frameCount < resumeFrame_)
			{
				return false;
			}
			if (wait_ is WaitForSeconds)
			{
				return Time.time >= resumeTime_;
			}
			if (wait_ is WWW)
			{
				return ((WWW)wait_).isDone;
			}
			if (wait_ is Coroutine)
			{
				return ((Coroutine)wait_).done_;
			}
			return true;
		}

		internal void Stop()
		{
			done_ = true;
		}
	}
}
