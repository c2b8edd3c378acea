using System;
using System.Security.Cryptography;
using System.Text;

namespace sg
{
	/// <summary>
	/// Hash and byte helpers of the login: the MD5 of the login password, hex text of byte arrays,
	/// and the zero byte put in front of the server's SRP numbers.
	/// </summary>
	public static class HashUtilities
	{
		/// <summary>
		/// A copy of data with one zero byte in front, so that a big-endian number whose top bit is
		/// set is still read as positive.
		/// </summary>
		public static byte[] AddZeroFirst(byte[] data)
		{
			if (data == null)
			{
				return new byte[1];
			}
			byte[] result = new byte[data.Length + 1];
			Buffer.BlockCopy(data, 0, result, 1, data.Length);
			return result;
		}

		/// <summary>Lower-case hex, two digits a byte.</summary>
		public static string ArrayToString(byte[] data)
		{
			if (data == null)
			{
				return string.Empty;
			}
			StringBuilder sb = new StringBuilder(data.Length * 2);
			for (int i = 0; i < data.Length; i++)
			{
				sb.Append(data[i].ToString("x2"));
			}
			return sb.ToString();
		}

		/// <summary>MD5 of the UTF-8 bytes of input, as lower-case hex.</summary>
		public static string CalculateMD5Hash(string input)
		{
			using (MD5 md5 = MD5.Create())
			{
				return ArrayToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input ?? string.Empty)));
			}
		}
	}
}
