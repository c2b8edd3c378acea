/*
 * A base record that holds an object id and a 32-bit flag set, with helpers to test, set and clear
 * single bits. Each construction also refreshes the shared static AppData reference.
 */
using main;

namespace data
{
	/// <summary>
	/// ベースデータです。
	/// </summary>
	public class BaseData
	{
		/// <summary>
		/// 基本アプリデータです。
		/// </summary>
		internal static AppData apdat_;

		/// <summary>
		/// オブジェクトのIDです。
		/// </summary>
		public int id_;
		
		/// <summary>
		/// フラグです。
		/// </summary>
		public int flag_;

		/// <summary>
		/// コンストラクターです。
		/// </summary>
		public BaseData()
		{
			apdat_ = AppData.GetInstance();
			id_ = -1;
			flag_ = 0;
		}
    
		/// <summary>
		/// 指定のフラグが一致するか確かめる関数です。
		/// </summary>
		/// <param name="bit">フラグビットです。</param>
		/// <returns>一致したらtrue、しない場合はfalseです。</returns>
		public bool Check(int bit)
		{
			// Tests one bit by its position. For example, flag_ 5 (binary 101) makes Check(2) true
			// and Check(1) false. C# uses only the low five bits of an int shift count.
			return !((flag_ & (1 << bit)) == 0);
		}

		/// <summary>
		/// タイミングを検索して返す処理をします。
		/// </summary>
		/// <returns>タイミングです。</returns>
		public int GetTiming()
		{
			return 0;
		}

		/// <summary>
		/// チェック開始時のフラグ判定をします。
		/// </summary>
		/// <returns>時間を待つ場合はtrueを返却します。</returns>
		public bool CheckTerm()
		{
			return false;
		}

		/// <summary>
		/// データが見つからない時の処理をする判定をします
		/// </summary>
		/// <returns>データが見つからない場合はtrueを返却します。</returns>
		public bool CheckNotFind()
		{
			return false;
		}

		/// <summary>
		/// 指定のフラグをONにします。
		/// </summary>
		/// <param name="bit">フラグです。</param>
		public void FlagOn(int bit)
		{
			// bit&31 keeps the shift between 0 and 31. FlagOn(3) on a flag_ of 0 gives 8.
			flag_ |= 1 << (bit&31);
		}

		/// <summary>
		/// 指定のフラグをOFFにします。
		/// </summary>
		/// <param name="bit">フラグです。</param>
		public void FlagOff(int bit)
		{
			// For example, FlagOff(3) on a flag_ of 12 clears value 8 and leaves 4.
			flag_ &= ~(1 << (bit&31));
		}
	}
}
