/*
 * DataOutputStream.cs
 * java.io.DataOutputStream: writes Java primitives to another stream, big-endian.
 */
namespace java.io {

public class DataOutputStream : OutputStream {
	protected OutputStream out_;
	// bytes written so far
	protected int written_;

	public DataOutputStream(OutputStream @out) {
		out_ = @out;
	}

	/// <summary>
	/// Saturates at int.MaxValue instead of wrapping to a negative count.
	/// </summary>
	private void IncCount(int value) {
		int temp = written_ + value;
		if (temp < 0) {
			temp = int.MaxValue;
		}
		written_ = temp;
	}

	public override void Write(int b) {
		out_.Write(b);
		IncCount(1);
	}

	public override void Write(byte[] b, int off, int len) {
		out_.Write(b, off, len);
		IncCount(len);
	}

	public override void Flush() {
		out_.Flush();
	}

	public override void Close() {
		try {
			Flush();
		} finally {
			// The finally block still closes the underlying stream when Flush throws.
			out_.Close();
		}
	}

	/// <summary>
	/// The typed writers call out_ directly rather than this.Write, so IncCount adds each value's
	/// bytes only once.
	/// </summary>
	public void WriteBoolean(bool v) {
		out_.Write(v ? 1 : 0);
		IncCount(1);
	}

	public void WriteByte(int v) {
		out_.Write(v);
		IncCount(1);
	}

	public void WriteShort(int v) {
		// Only the low 16 bits of v are written, high byte first.
		out_.Write((v >> 8) & 0xff);
		out_.Write(v & 0xff);
		IncCount(2);
	}

	/// <summary>
	/// The char goes out as its 16-bit code unit in two bytes, which DataInputStream.ReadChar reads
	/// back.
	/// </summary>
	public void WriteChar(int v) {
		WriteShort(v);
	}

	public void WriteInt(int v) {
		out_.Write((v >> 24) & 0xff);
		out_.Write((v >> 16) & 0xff);
		out_.Write((v >> 8) & 0xff);
		out_.Write(v & 0xff);
		IncCount(4);
	}

	public void WriteLong(long v) {
		byte[] b = new byte[8];
		for (int i = 0; i < 8; i++) {
			// The shift counts down from 56 for i = 0 to 0 for i = 7, putting the most significant
			// byte first.
			b[i] = (byte)(v >> (56 - 8 * i));
		}
		out_.Write(b, 0, 8);
		IncCount(8);
	}

	public void WriteFloat(float v) {
		WriteInt(System.BitConverter.SingleToInt32Bits(v));
	}

	public void WriteDouble(double v) {
		WriteLong(System.BitConverter.DoubleToInt64Bits(v));
	}

	public int Size() {
		return written_;
	}
}
}
