/*
 * A Property whose ints, longs and strings are kept masked in memory (SecureInt, SecureLong,
 * SecureString); binaries are kept as they are. Get() gives a plain Property copy; ToByteArray and
 * Load use the bytes of Property, so both kinds read each other's data.
 */
namespace bririlin.unity.util
{
	public class SecureProperty
	{
		public SecureProperty[] pros;
		public SecureInt[] ints;
		public SecureLong[] lngs;
		public SecureString[] strs;
		public byte[][] bins;

		/// <summary>
		/// 既定値から作る (配列は複製する)
		/// </summary>
		public SecureProperty(SecureProperty[] defPros, int[] defInts, long[] defLngs, string[] defStrs, byte[][] defBins)
		{
			Property plain = new Property(null, defInts, defLngs, defStrs, defBins);
			if (defPros != null)
			{
				plain.pros = new Property[defPros.Length];
				for (int i = 0; i < defPros.Length; ++i)
				{
					plain.pros[i] = defPros[i] == null ? null : defPros[i].Get();
				}
			}
			Set(plain);
		}

		private SecureProperty(Property plain)
		{
			Set(plain);
		}

		/// <summary>
		/// 値を平文の Property に複製して返す
		/// </summary>
		public Property Get()
		{
			Property p = new Property();
			if (pros == null)
			{
				p.pros = null;
			}
			else
			{
				p.pros = new Property[pros.Length];
				for (int i = 0; i < pros.Length; ++i)
				{
					p.pros[i] = pros[i] == null ? null : pros[i].Get();
				}
			}
			if (ints == null)
			{
				p.ints = null;
			}
			else
			{
				p.ints = new int[ints.Length];
				for (int i = 0; i < ints.Length; ++i)
				{
					p.ints[i] = ints[i] == null ? 0 : ints[i].Get();
				}
			}
			if (lngs == null)
			{
				p.lngs = null;
			}
			else
			{
				p.lngs = new long[lngs.Length];
				for (int i = 0; i < lngs.Length; ++i)
				{
					p.lngs[i] = lngs[i] == null ? 0L : lngs[i].Get();
				}
			}
			if (strs == null)
			{
				p.strs = null;
			}
			else
			{
				p.strs = new string[strs.Length];
				for (int i = 0; i < strs.Length; ++i)
				{
					p.strs[i] = SecureString.ToString(strs[i]);
				}
			}
			p.bins = bins;
			return new Property(p);
		}

		/// <summary>
		/// 平文の Property の値を持つ
		/// </summary>
		private void Set(Property p)
		{
			if (p.pros == null)
			{
				pros = null;
			}
			else
			{
				pros = new SecureProperty[p.pros.Length];
				for (int i = 0; i < pros.Length; ++i)
				{
					pros[i] = p.pros[i] == null ? null : new SecureProperty(p.pros[i]);
				}
			}
			if (p.ints == null)
			{
				ints = null;
			}
			else
			{
				ints = new SecureInt[p.ints.Length];
				for (int i = 0; i < ints.Length; ++i)
				{
					ints[i] = new SecureInt(p.ints[i]);
				}
			}
			if (p.lngs == null)
			{
				lngs = null;
			}
			else
			{
				lngs = new SecureLong[p.lngs.Length];
				for (int i = 0; i < lngs.Length; ++i)
				{
					lngs[i] = new SecureLong(p.lngs[i]);
				}
			}
			if (p.strs == null)
			{
				strs = null;
			}
			else
			{
				strs = new SecureString[p.strs.Length];
				for (int i = 0; i < strs.Length; ++i)
				{
					strs[i] = new SecureString(p.strs[i]);
				}
			}
			bins = p.bins;
		}

		/// <summary>
		/// Property.ToByteArray の形式のバイト列を読み込む
		/// </summary>
		public void Load(byte[] data)
		{
			Property p = Get();
			p.Load(data);
			Set(p);
		}

		/// <summary>
		/// バイト列にする (Property.ToByteArray の形式)
		/// </summary>
		public byte[] ToByteArray()
		{
			return Get().ToByteArray();
		}
	}
}
