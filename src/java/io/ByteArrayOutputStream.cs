/*
 * ByteArrayOutputStream.cs
 * java.io.ByteArrayOutputStream: collects written bytes in a growing array.
 */
namespace java.io {

public class ByteArrayOutputStream : OutputStream {
	protected byte[] buf_;
	protected int count_;

	public ByteArrayOutputStream() : this(32) {
	}

	public ByteArrayOutputStream(int size) {
		if (size < 0) {
			throw new System.ArgumentException("Negative initial size: " + size);
		}
		buf_ = new byte[size];
	}

	private void EnsureCapacity(int minCapacity) {
		if (minCapacity > buf_.Length) {
			int newCapacity = System.Math.Max(buf_.Length << 1, minCapacity);
			System.Array.Resize(ref buf_, newCapacity);
		}
	}

	public override void Write(int b) {
		EnsureCapacity(count_ + 1);
		buf_[count_] = (byte)b;
		count_ += 1;
	}

	public override void Write(byte[] b, int off, int len) {
		if (off < 0 || len < 0 || len > b.Length - off) {
			throw new System.IndexOutOfRangeException();
		}
		EnsureCapacity(count_ + len);
		System.Array.Copy(b, off, buf_, count_, len);
		count_ += len;
	}

	// a copy of the bytes written so far
	public byte[] ToByteArray() {
		byte[] copy = new byte[count_];
		System.Array.Copy(buf_, 0, copy, 0, count_);
		return copy;
	}

	public int Size() {
		return count_;
	}

	public void Reset() {
		count_ = 0;
	}

	// closing has no effect: the stream can still be written and read out
	public override void Close() {
	}
}
}
