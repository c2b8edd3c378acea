/*
 * Shared state of the cloud-save layer. MonkeyData.LoadBaseGameData fills the two buffers with the
 * decompressed bundled base saves (slot files "100_slotNum1" and "100_slotNum2") and loads each
 * only while it is still null. NetReceiver clears B_GameUpdateWaiting when the server accepts a
 * game-data update.
 */
namespace Assets.MonkeyScript
{
	public class MonkeyMC
	{
		/// <summary>
		/// Decompressed bundled system save; null until loaded.
		/// </summary>
		public static byte[] LastSystemData = null;

		/// <summary>
		/// Decompressed bundled game save; null until loaded.
		/// </summary>
		public static byte[] LastGameData = null;

		/// <summary>
		/// True while a game-data update sent to the server has not been accepted yet.
		/// </summary>
		public static bool B_GameUpdateWaiting = false;
	}
}
