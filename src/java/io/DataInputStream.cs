/*
 * DataInputStream.cs
 * java.io.DataInputStream: reads Java primitives from another stream, big-endian.
 * Running out of bytes in the middle of a value throws System.IO.EndOfStreamException
 * (an IOException, as Java's EOFException is).
 */
namespace java.io {

public class DataInputStream : InputStream {
	/// <summary>
	/// Every read, skip, Available and Close goes to in_, and the typed readers build their values
	/// from its bytes.
	/// </summary>
	protected InputStream in_;

	public DataInputStream(InputStream @in) {
		in_ = @in;
	}

	public override int Read() {
		return in_.Read();
	}

	public override int Read(byte[] b, int off, int len) {
		return in_.Read(b, off, len);
	}

	public override long Skip(long n) {
		return in_.Skip(n);
	}

	public override int Available() {
		return in_.Available();
	}

	public override void Close() {
		in_.Close();
	}

	public void ReadFully(byte[] b) {
		ReadFully(b, 0, b.Length);
	}

	/// <summary>
	/// A single Read may return fewer bytes than asked, so this loops until len bytes arrive; if
	/// the end comes first it throws, with the bytes already read left in b.
	/// </summary>
	public void ReadFully(byte[] b, int off, int len) {
		if (len < 0) {
			throw new System.IndexOutOfRangeException();
		}
		int n = 0;
		while (n < len) {
			int count = in_.Read(b, off + n, len - n);
			if (count < 0) {
				throw new System.IO.EndOfStreamException();
			}
			n += count;
		}
	}

	/// <summary>
	/// Turning the -1 end marker into an exception keeps it from being shifted into a multi-byte
	/// value.
	/// </summary>
	private int ReadOne() {
		int ch = in_.Read();
		if (ch < 0) {
			throw new System.IO.EndOfStreamException();
		}
		return ch;
	}

	public bool ReadBoolean() {
		return ReadOne() != 0;
	}

	public sbyte ReadByte() {
		return (sbyte)ReadOne();
	}

	public int ReadUnsignedByte() {
		return ReadOne();
	}

	public short ReadShort() {
		int ch1 = ReadOne();
		int ch2 = ReadOne();
		// Big-endian: bytes 0xFF then 0xFE make 0xFFFE, and the cast to short gives -2.
		return (short)((ch1 << 8) + ch2);
	}

	public int ReadUnsignedShort() {
		int ch1 = ReadOne();
		int ch2 = ReadOne();
		return (ch1 << 8) + ch2;
	}

	public char ReadChar() {
		return (char)ReadUnsignedShort();
	}

	public int ReadInt() {
		int ch1 = ReadOne();
		int ch2 = ReadOne();
		int ch3 = ReadOne();
		int ch4 = ReadOne();
		// With bytes 0x80, 0, 0, 1 the shifts yield 0x80000001, which is -2147483647 as an int.
		return (ch1 << 24) + (ch2 << 16) + (ch3 << 8) + ch4;
	}

	public long ReadLong() {
		byte[] b = new byte[8];
		ReadFully(b, 0, 8);
		long v = 0;
		for (int i = 0; i < 8; i++) {
			// Each b[i] is an unsigned byte, so the OR adds exactly 8 bits with no sign extension.
			v = (v << 8) | b[i];
		}
		return v;
	}

	public float ReadFloat() {
		return System.BitConverter.Int32BitsToSingle(ReadInt());
	}

	public double ReadDouble() {
		return System.BitConverter.Int64BitsToDouble(ReadLong());
	}

	public int SkipBytes(int n) {
		int total = 0;
		int cur;
		// Stops early once Skip returns 0, so the result can be less than n; for n of 0 or less it
		// is 0.
		while (total < n && (cur = (int)in_.Skip(n - total)) > 0) {
			total += cur;
		}
		return total;
	}
}
}
