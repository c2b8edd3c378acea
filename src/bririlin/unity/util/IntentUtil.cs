/*
 * Packs bytes for an Android intent extra and unpacks them again. Intent extras carry strings, so
 * the bytes travel as Base64 text: InstallManager packs the data it sends to the install-bonus
 * partner app, and BonusItem unpacks the bonus data that comes back.
 */
using System;

namespace bririlin.unity.util
{
	public class IntentUtil
	{
		/// <summary>Bytes to send as an intent extra, as Base64 text.</summary>
		public static SecureString PackSendData(byte[] data)
		{
			return new SecureString(Convert.ToBase64String(data));
		}

		/// <summary>Bytes of an intent extra packed as Base64 text.</summary>
		public static byte[] UnpackReceivedData(string data)
		{
			return Convert.FromBase64String(data);
		}
	}
}
