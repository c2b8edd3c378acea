/*
 * Loads a save slot, then logs an error if the string-read error counter is positive.
 */
using bririlin.unity.util;

namespace main
{
    public partial class AppData
    {
		public void LoadGame(int slot)
		{
			// Reset so a value left from earlier cannot trigger this load's error log.
			useReadStringError	= 0;
			
			_loadGame(slot);

			if (useReadStringError > 0)
			{ // エラーログ出力
				Log.Info("LoadGame[ERROR]", null);
			}
		}
    }
}
