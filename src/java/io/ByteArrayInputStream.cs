/*
 * ByteArrayInputStream.cs
 * java.io.ByteArrayInputStream: reads the bytes of an array (the array itself, not a copy).
 */
namespace java.io {

public class ByteArrayInputStream : InputStream {
	protected byte[] buf_;
	protected int pos_;
	/// <summary>
	/// count_ is the index one past the last readable byte, not the number of bytes left, so
	/// Available and Skip compute the remainder as count_ - pos_.
	/// </summary>
	protected int count_;

	public ByteArrayInputStream(byte[] buf) {
		buf_ = buf;
		pos_ = 0;
		count_ = buf.Length;
	}

	public ByteArrayInputStream(byte[] buf, int offset, int length) {
		buf_ = buf;
		pos_ = offset;
		// The end is cut back to the array's length: offset 4 and length 10 on an 8-byte array
		// give count_ 8, so only 4 bytes are readable.
		count_ = System.Math.Min(offset + length, buf.Length);
	}

	public override int Read() {
		// Each byte comes back as 0..255, so -1 can only mean the end.
		return (pos_ < count_) ? (buf_[pos_++] & 0xff) : -1;
	}

	public override int Read(byte[] b, int off, int len) {
		if (off < 0 || len < 0 || len > b.Length - off) {
			throw new System.IndexOutOfRangeException();
		}
		if (pos_ >= count_) {
			return -1;
		}
		int avail = count_ - pos_;
		if (len > avail) {
			len = avail;
		}
		if (len <= 0) {
			return 0;
		}
		System.Array.Copy(buf_, pos_, b, off, len);
		pos_ += len;
		return len;
	}

	public override long Skip(long n) {
		// n is clamped to the remaining bytes, and a negative n skips nothing: with 5 left, n = 9
		// returns 5.
		long k = count_ - pos_;
		if (n < k) {
			k = n < 0 ? 0 : n;
		}
		pos_ += (int)k;
		return k;
	}

	public override int Available() {
		return count_ - pos_;
	}

	// closing has no effect: the array stays readable
	public override void Close() {
	}
}
}
