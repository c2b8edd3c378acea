/*
 * A block of save data: arrays of ints, longs, strings, binaries and nested properties, indexed
 * by the game's constants. It is made from the default arrays of its layout (copied, so the
 * defaults never change) and saved with ToByteArray; Load reads such bytes back into it.
 *
 * Bytes (big-endian, StreamUtil): for ints, lngs, strs, bins and pros in that order, the count
 * (-1 for a null array) and the entries; a string as StreamUtil.WriteString, a binary as its length
 * (-1 for null) and its bytes, a nested property as the length-prefixed bytes of its own
 * ToByteArray (-1 for null). Load keeps the current (default) value of every entry the bytes do not
 * have, and grows an array when the bytes have more entries than it.
 */
using System;
using java.io;

namespace bririlin.unity.util
{
	public class Property
	{
		public Property[] pros;
		public int[] ints;
		public long[] lngs;
		public string[] strs;
		public byte[][] bins;

		/// <summary>
		/// 空のプロパティ (各配列の要素数 0)
		/// </summary>
		public Property()
		{
			pros = new Property[0];
			ints = new int[0];
			lngs = new long[0];
			strs = new string[0];
			bins = new byte[0][];
		}

		/// <summary>
		/// 既定値から作る (配列は複製する)
		/// </summary>
		public Property(Property[] defPros, int[] defInts, long[] defLngs, string[] defStrs, byte[][] defBins)
		{
			pros = CopyPros(defPros);
			ints = defInts == null ? null : (int[])defInts.Clone();
			lngs = defLngs == null ? null : (long[])defLngs.Clone();
			strs = defStrs == null ? null : (string[])defStrs.Clone();
			bins = CopyBins(defBins);
		}

		/// <summary>
		/// 複製する
		/// </summary>
		public Property(Property src) : this(src.pros, src.ints, src.lngs, src.strs, src.bins)
		{
		}

		private static Property[] CopyPros(Property[] src)
		{
			if (src == null)
			{
				return null;
			}
			Property[] dst = new Property[src.Length];
			for (int i = 0; i < src.Length; ++i)
			{
				dst[i] = src[i] == null ? null : new Property(src[i]);
			}
			return dst;
		}

		private static byte[][] CopyBins(byte[][] src)
		{
			if (src == null)
			{
				return null;
			}
			byte[][] dst = new byte[src.Length][];
			for (int i = 0; i < src.Length; ++i)
			{
				dst[i] = src[i] == null ? null : (byte[])src[i].Clone();
			}
			return dst;
		}

		/// <summary>
		/// バイト列にする
		/// </summary>
		public byte[] ToByteArray()
		{
			ByteArrayOutputStream os = new ByteArrayOutputStream();

			StreamUtil.WriteInt(os, ints == null ? -1 : ints.Length);
			if (ints != null)
			{
				foreach (int v in ints)
				{
					StreamUtil.WriteInt(os, v);
				}
			}

			StreamUtil.WriteInt(os, lngs == null ? -1 : lngs.Length);
			if (lngs != null)
			{
				foreach (long v in lngs)
				{
					StreamUtil.WriteLong(os, v);
				}
			}

			StreamUtil.WriteInt(os, strs == null ? -1 : strs.Length);
			if (strs != null)
			{
				foreach (string v in strs)
				{
					StreamUtil.WriteString(os, v);
				}
			}

			StreamUtil.WriteInt(os, bins == null ? -1 : bins.Length);
			if (bins != null)
			{
				foreach (byte[] v in bins)
				{
					StreamUtil.Write(os, v, true);
				}
			}

			StreamUtil.WriteInt(os, pros == null ? -1 : pros.Length);
			if (pros != null)
			{
				foreach (Property v in pros)
				{
					StreamUtil.Write(os, v == null ? null : v.ToByteArray(), true);
				}
			}

			byte[] result = os.ToByteArray();
			os.Close();
			return result;
		}

		/// <summary>
		/// ToByteArray で作ったバイト列を読み込む
		/// </summary>
		public void Load(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}
			ByteArrayInputStream @is = new ByteArrayInputStream(data);

			int n = StreamUtil.ReadInt(@is);
			if (n < 0)
			{
				ints = null;
			}
			else
			{
				ints = Fit(ints, n);
				for (int i = 0; i < n; ++i)
				{
					ints[i] = StreamUtil.ReadInt(@is);
				}
			}

			n = StreamUtil.ReadInt(@is);
			if (n < 0)
			{
				lngs = null;
			}
			else
			{
				lngs = Fit(lngs, n);
				for (int i = 0; i < n; ++i)
				{
					lngs[i] = StreamUtil.ReadLong(@is);
				}
			}

			n = StreamUtil.ReadInt(@is);
			if (n < 0)
			{
				strs = null;
			}
			else
			{
				strs = Fit(strs, n);
				for (int i = 0; i < n; ++i)
				{
					strs[i] = StreamUtil.ReadString(@is);
				}
			}

			n = StreamUtil.ReadInt(@is);
			if (n < 0)
			{
				bins = null;
			}
			else
			{
				bins = Fit(bins, n);
				for (int i = 0; i < n; ++i)
				{
					bins[i] = ReadBytes(@is);
				}
			}

			n = StreamUtil.ReadInt(@is);
			if (n < 0)
			{
				pros = null;
			}
			else
			{
				pros = Fit(pros, n);
				for (int i = 0; i < n; ++i)
				{
					byte[] b = ReadBytes(@is);
					if (b == null)
					{
						pros[i] = null;
						continue;
					}
					if (pros[i] == null)
					{
						pros[i] = new Property();
					}
					pros[i].Load(b);
				}
			}

			@is.Close();
		}

		/// <summary>
		/// 要素数が n 未満の場合は n に広げた配列を返す (null の場合は新しい配列)
		/// </summary>
		private static T[] Fit<T>(T[] array, int n)
		{
			if (array == null)
			{
				return new T[n];
			}
			if (array.Length < n)
			{
				Array.Resize(ref array, n);
			}
			return array;
		}

		private static byte[] ReadBytes(InputStream @is)
		{
			int length = StreamUtil.ReadInt(@is);
			if (length < 0)
			{
				return null;
			}
			byte[] b = new byte[length];
			int off = 0;
			while (off < length)
			{
				int read = @is.Read(b, off, length - off);
				if (read < 0)
				{
					throw new System.IO.EndOfStreamException();
				}
				off += read;
			}
			return b;
		}
	}
}
