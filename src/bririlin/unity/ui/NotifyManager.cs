/*
 * The framework's push-notification manager. There is one instance, made by the game's subclass
 * (system.notification.MyNotify.GetInstance). It keeps whether push is enabled and the values
 * received with notifications, in arrival order; the subclass reads them in OnReceiveValue and
 * removes those it has handled. OnNotify is called when a notification arrives.
 */
using System.Collections.Generic;

namespace bririlin.unity.ui
{
	public abstract class NotifyManager
	{
		/// <summary>
		/// 唯一のインスタンス (サブクラスの GetInstance が作る)
		/// </summary>
		internal static NotifyManager instance_;

		/// <summary>
		/// プッシュ通知を受け取るかどうか
		/// </summary>
		private bool pushEnable_;

		/// <summary>
		/// 受け取った値 (到着順)
		/// </summary>
		private readonly List<string> values_ = new List<string>();

		protected NotifyManager()
		{
		}

		/// <summary>
		/// プッシュ通知の有効・無効を設定する。
		/// </summary>
		public void SetPushEnable(bool enable)
		{
			pushEnable_ = enable;
		}

		/// <summary>
		/// 通知を受け取った時に呼ばれる。
		/// </summary>
		public abstract void OnNotify();

		/// <summary>
		/// 通知の値を受け取った時に呼ばれる。
		/// </summary>
		public abstract void OnReceiveValue();

		/// <summary>
		/// 受け取った値の数を返す。
		/// </summary>
		public int GetValuesNum()
		{
			lock (values_)
			{
				return values_.Count;
			}
		}

		/// <summary>
		/// 受け取った値を返す。
		/// </summary>
		/// <param name="index">0 が最も古い値</param>
		public string GetValue(int index)
		{
			lock (values_)
			{
				return values_[index];
			}
		}

		/// <summary>
		/// 指定した位置の値を取り除く。位置は呼び出し前の並びで数える。
		/// </summary>
		public void RemoveValues(int[] indexes)
		{
			lock (values_)
			{
				int[] sorted = (int[])indexes.Clone();
				System.Array.Sort(sorted);
				for (int i = sorted.Length - 1; i >= 0; i--)
				{
					if (i < sorted.Length - 1 && sorted[i] == sorted[i + 1])
					{
						continue;
					}
					values_.RemoveAt(sorted[i]);
				}
			}
		}
	}
}
