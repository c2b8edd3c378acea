/*
 * Writes and reads values on the java.io streams in big-endian order, as Java's data streams do:
 * byte 1, short 2, int 4, long 8 bytes, boolean one byte (1 or 0). A string is its UTF-8 byte
 * count as an int (-1 for null) followed by the bytes; a length-prefixed byte array the same with
 * its length. Reading past the end of a stream throws EndOfStreamException.
 */
using System.IO;
using System.Text;
using java.io;

namespace bririlin.unity.util
{
	public static class StreamUtil
	{
		public static void WriteByte(OutputStream os, sbyte value)
		{
			os.Write(value & 0xff);
		}

		public static void WriteBoolean(OutputStream os, bool value)
		{
			os.Write(value ? 1 : 0);
		}

		public static void WriteShort(OutputStream os, short value)
		{
			os.Write((value >> 8) & 0xff);
			os.Write(value & 0xff);
		}

		public static void WriteInt(OutputStream os, int value)
		{
			byte[] b = new byte[4];
			for (int i = 0; i < 4; ++i)
			{
				b[i] = (byte)(value >> (24 - 8 * i));
			}
			os.Write(b, 0, 4);
		}

		public static void WriteLong(OutputStream os, long value)
		{
			byte[] b = new byte[8];
			for (int i = 0; i < 8; ++i)
			{
				b[i] = (byte)(value >> (56 - 8 * i));
			}
			os.Write(b, 0, 8);
		}

		/// <summary>
		/// 文字列を書き込む (UTF-8 のバイト数と内容、null は -1)
		/// </summary>
		public static void WriteString(OutputStream os, string value)
		{
			if (value == null)
			{
				WriteInt(os, -1);
				return;
			}
			byte[] b = Encoding.UTF8.GetBytes(value);
			WriteInt(os, b.Length);
			os.Write(b, 0, b.Length);
		}

		/// <summary>
		/// バイト配列を書き込む
		/// </summary>
		/// <param name="withLength">先頭に長さ (null は -1) を書き込むかどうか</param>
		public static void Write(OutputStream os, byte[] data, bool withLength)
		{
			if (withLength)
			{
				WriteInt(os, data == null ? -1 : data.Length);
			}
			if (data != null && data.Length > 0)
			{
				os.Write(data, 0, data.Length);
			}
		}

		/// <summary>
		/// int の二次元配列を書き込む (要素数と、各行の要素数と値。null の行や配列は -1)
		/// </summary>
		public static void WriteDoubleIntArray(OutputStream os, int[][] data)
		{
			if (data == null)
			{
				WriteInt(os, -1);
				return;
			}
			WriteInt(os, data.Length);
			foreach (int[] row in data)
			{
				if (row == null)
				{
					WriteInt(os, -1);
					continue;
				}
				WriteInt(os, row.Length);
				foreach (int v in row)
				{
					WriteInt(os, v);
				}
			}
		}

		public static sbyte ReadByte(InputStream @is)
		{
			return (sbyte)ReadUnsigned(@is);
		}

		public static bool ReadBoolean(InputStream @is)
		{
			return ReadUnsigned(@is) != 0;
		}

		public static short ReadShort(InputStream @is)
		{
			byte[] b = ReadFully(@is, 2);
			return (short)((b[0] << 8) | b[1]);
		}

		public static int ReadInt(InputStream @is)
		{
			byte[] b = ReadFully(@is, 4);
			return (b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3];
		}

		public static long ReadLong(InputStream @is)
		{
			byte[] b = ReadFully(@is, 8);
			long value = 0;
			for (int i = 0; i < 8; ++i)
			{
				value = (value << 8) | b[i];
			}
			return value;
		}

		/// <summary>
		/// WriteString で書き込んだ文字列を読み込む
		/// </summary>
		public static string ReadString(InputStream @is)
		{
			int length = ReadInt(@is);
			if (length < 0)
			{
				return null;
			}
			return Encoding.UTF8.GetString(ReadFully(@is, length));
		}

		/// <summary>
		/// Write(os, data, true) で書き込んだバイト配列を読み込む (長さ -1 は null)
		/// </summary>
		public static byte[] ReadData(InputStream @is)
		{
			int length = ReadInt(@is);
			if (length < 0)
			{
				return null;
			}
			return ReadFully(@is, length);
		}

		/// <summary>
		/// ストリームの残りを全て読み込む
		/// </summary>
		public static byte[] Read(InputStream @is)
		{
			MemoryStream ms = new MemoryStream();
			byte[] buf = new byte[4096];
			while (true)
			{
				int n = @is.Read(buf, 0, buf.Length);
				if (n < 0)
				{
					break;
				}
				ms.Write(buf, 0, n);
			}
			return ms.ToArray();
		}

		private static int ReadUnsigned(InputStream @is)
		{
			int c = @is.Read();
			if (c < 0)
			{
				throw new EndOfStreamException();
			}
			return c;
		}

		private static byte[] ReadFully(InputStream @is, int length)
		{
			byte[] b = new byte[length];
			int off = 0;
			while (off < length)
			{
				int n = @is.Read(b, off, length - off);
				if (n < 0)
				{
					throw new EndOfStreamException();
				}
				off += n;
			}
			return b;
		}
	}
}
