/*
 * The framework's "lineup" service: the list of the maker's other apps that a game can show.
 * There is one instance, made by the game's subclass (system.lineup.MyLineup.GetInstance), and
 * Start(kind) switches the lineup on for the given kind. Nothing in this game shows the lineup,
 * so the manager only keeps whether it was started and for which kind.
 */
namespace bririlin.unity.io
{
	public abstract class LineupManager
	{
		/// <summary>
		/// 唯一のインスタンス (サブクラスの GetInstance が作る)
		/// </summary>
		internal static LineupManager instance_;

		/// <summary>
		/// 開始したラインナップの種類 (未開始は -1)
		/// </summary>
		private int kind_ = -1;

		protected LineupManager()
		{
		}

		/// <summary>
		/// ラインナップを開始する。
		/// </summary>
		/// <param name="kind">ラインナップの種類</param>
		public void Start(int kind)
		{
			kind_ = kind;
		}
	}
}
