/*
 * Carries binary data through an Android intent, whose extras are strings: PackSendData turns
 * bytes into the Base64 text sent to the other app (kept as a SecureString until it is sent), and
 * UnpackReceivedData turns the Base64 text an app sent back into the bytes.
 */
using System;

namespace bririlin.unity.util
{
	public class IntentUtil
	{
		/// <summary>
		/// 送信するデータを文字列にする。
		/// </summary>
		public static SecureString PackSendData(byte[] data)
		{
			return new SecureString(Convert.ToBase64String(data));
		}

		/// <summary>
		/// 受け取った文字列をデータに戻す。
		/// </summary>
		public static byte[] UnpackReceivedData(string data)
		{
			return Convert.FromBase64String(data);
		}
	}
}
