/*
 * BririlinClub.cs
 * The framework's partner-app club (the install bonus): what happens to the game's screen when
 * the bonus flow hands over to the partner app.
 */
namespace bririlin.unity.system
{
	public static class BririlinClub
	{
		/// <summary>
		/// ボーナスの受け取りを始めるとアプリの画面 (Activity) が終わるかどうか。
		/// このホストでは相手のアプリへ移ってもゲームの画面は終わらない。
		/// </summary>
		public static bool FinishActivity()
		{
			return false;
		}
	}
}
