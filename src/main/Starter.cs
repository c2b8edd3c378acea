/*
 * Starter.cs
 * Creates what lives for the whole run before the first form is shown: the shared services
 * (Globals: the connection to the login and game servers, cloud save, the mail box and the
 * channel SDK's receiver, each a component of the "Globals" object, and the player's data).
 */
namespace main
{
	public static class Starter
	{
		/// <summary>
		/// 共有のサービス (Globals とそのネットワーク部品) を作る
		/// </summary>
		public static void CreateGlobalScript()
		{
			Globals globals = Singleton<Globals>.Instance;
			if (globals.MGSNetManager == null)
			{
				UnityEngine.Debug.LogError("[Starter] the network manager was not created");
			}
		}
	}
}
