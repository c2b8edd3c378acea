/*
 * Named events from publishers to subscribers. A Publisher has a Name (e.g. "loading") and sends
 * events with Notify(event, args); every ISubscriber subscribed to that publisher name gets
 * OnNotify(publisher name, event, args), in the order they subscribed, on the notifying thread.
 */
using System.Collections.Generic;

public static class EventManager
{
	private static readonly object lock_ = new object();

	private static readonly Dictionary<string, List<ISubscriber>> subscribers_ =
		new Dictionary<string, List<ISubscriber>>();

	/// <summary>
	/// 発行元の名前を指定して購読する
	/// </summary>
	public static void Subscribe(string publisherName, ISubscriber subscriber)
	{
		lock (lock_)
		{
			List<ISubscriber> list;
			if (!subscribers_.TryGetValue(publisherName, out list))
			{
				list = new List<ISubscriber>();
				subscribers_[publisherName] = list;
			}
			if (!list.Contains(subscriber))
			{
				list.Add(subscriber);
			}
		}
	}

	/// <summary>
	/// 購読を解除する
	/// </summary>
	public static void Unsubscribe(string publisherName, ISubscriber subscriber)
	{
		lock (lock_)
		{
			List<ISubscriber> list;
			if (subscribers_.TryGetValue(publisherName, out list))
			{
				list.Remove(subscriber);
			}
		}
	}

	private static void Dispatch(string publisherName, string eventName, object[] args)
	{
		ISubscriber[] targets;
		lock (lock_)
		{
			List<ISubscriber> list;
			if (!subscribers_.TryGetValue(publisherName, out list) || list.Count == 0)
			{
				return;
			}
			targets = list.ToArray();
		}
		foreach (ISubscriber subscriber in targets)
		{
			subscriber.OnNotify(publisherName, eventName, args);
		}
	}

	/// <summary>
	/// イベントの発行元
	/// </summary>
	public abstract class Publisher
	{
		/// <summary>発行元の名前</summary>
		public abstract string Name { get; }

		/// <summary>
		/// 購読者にイベントを通知する
		/// </summary>
		protected void Notify(string eventName, object[] args)
		{
			Dispatch(Name, eventName, args);
		}
	}
}
