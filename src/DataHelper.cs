/*
 * Static helpers that turn data into text: MD5 digests written as uppercase hex, lowercase hex or
 * Base64, and DES encryption whose ciphertext is written as hex through HexStringFromByteArray.
 * Each method creates its own crypto object per call, so calls share no state.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;


public class DataHelper
{
	public DataHelper ()
	{
	}

	/// <summary>
	/// 生成字符串的MD5摘要
	/// </summary>
	/// <param name="str">要生成MD5的字符串</param>
	/// <returns></returns>
	public static string GetMD5HashFromString(string str)
	{
		MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
		byte[] aaa = System.Text.Encoding.UTF8.GetBytes(str);
		byte[] hash = md5.ComputeHash(aaa);
		md5.Clear();
		string ret = string.Empty;
		for (int i = 0; i < hash.Length; i++ )
		{
			// Each byte becomes two uppercase hex digits, e.g. 0x0A gives "A", padded to "0A", so
			// the result is always 32 characters.
			ret += hash[i].ToString("X").PadLeft(2, '0');
		}
		return ret.ToUpper();
	}

	public static string GetMD5Hash(byte[] bytedata)
	{
		try
		{
			MD5 md5;
			md5 = new MD5CryptoServiceProvider();//创建MD5实例

			// A null array makes ComputeHash throw; the catch rethrows it as a plain Exception
			// that keeps only the message. The 32-character result is lowercase.
			byte[] bytehash = md5.ComputeHash(bytedata);//一次性把byte[]字符串转换成十六进制的byte[]数组
		
			StringBuilder stringbuilder = new StringBuilder();//StringBuilder类用于编辑修改大量字符串而不重新创建新的类对象-->提升了性能
			for(int i=0;i<bytehash.Length;i++)
			{
				stringbuilder.Append(bytehash[i].ToString("x2"));//每一个byte类型数据都转换成十六进制的字符
			}
			return stringbuilder.ToString();
		}
		catch(System.Exception ex)
		{
			throw new System.Exception("GetMD5Hash() fail,error:" + ex.Message);
		}
	}

	/// <summary>
	/// 生成ByteArray的MD5摘要
	/// </summary>
	/// <param name="byt">要生成MD5的byte数组</param>
	/// <returns></returns>
	public static string GetMD5HashFromByteArry(byte[] byt)
	{
		try
		{
			// Null input and any hashing failure both yield an empty string; a 16-byte hash
			// encodes to 24 Base64 characters.
			if (byt == null)
			{
				return string.Empty;
			}
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			byte[] hash = md5.ComputeHash(byt);
			return Convert.ToBase64String(hash);
		}
		catch
		{
			return string.Empty;
		}
	}

	// Encrypts with DES and returns the result as a hex string.
	public static string Encrypt(string pToEncrypt, string key)
	{
		using (var des = new DESCryptoServiceProvider())
		{

			byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(pToEncrypt);

			// The key string must encode to 8 ASCII bytes, since DES takes an 8-byte key and the
			// same bytes serve as the IV. With the default PKCS7 padding the ciphertext grows to
			// the next multiple of 8, or by a full block when already aligned: 5 input bytes give
			// 8, and 8 give 16.
			des.Key = System.Text.Encoding.ASCII.GetBytes(key);
			des.IV = System.Text.Encoding.ASCII.GetBytes(key);

			var ms = new MemoryStream();
			using (var cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
			{
				cs.Write(inputByteArray, 0, inputByteArray.Length);
				cs.FlushFinalBlock();
				cs.Close();
			}
			var str = HexStringFromByteArray(ms.ToArray());
			ms.Close();
			return str;
		}
	}

	/// <summary>
	/// Two uppercase digits per byte, e.g. {0x0F, 0xA0} gives "0FA0"; an empty array gives "".
	/// </summary>
	public static string HexStringFromByteArray(byte[] bytes)
	{
		string result = string.Empty;

		foreach (var b in bytes)
		{
			result += string.Format("{0:X2}", b);
		}

		return result;
	}
}
