/*
 * InputStream.cs
 * java.io.InputStream: a source of bytes read one at a time or in blocks.
 */
namespace java.io {

public abstract class InputStream {
	// next byte as 0..255, or -1 at the end of the stream
	public abstract int Read();

	public virtual int Read(byte[] b) {
		return Read(b, 0, b.Length);
	}

	// reads up to len bytes; -1 if the stream was already at its end
	public virtual int Read(byte[] b, int off, int len) {
		if (off < 0 || len < 0 || len > b.Length - off) {
			throw new System.IndexOutOfRangeException();
		}
		if (len == 0) {
			return 0;
		}
		int c = Read();
		if (c == -1) {
			return -1;
		}
		b[off] = (byte)c;
		int i = 1;
		for (; i < len; i++) {
			c = Read();
			if (c == -1) {
				break;
			}
			b[off + i] = (byte)c;
		}
		return i;
	}

	public virtual long Skip(long n) {
		long remaining = n;
		while (remaining > 0) {
			if (Read() == -1) {
				break;
			}
			remaining--;
		}
		return n - remaining;
	}

	public virtual int Available() {
		return 0;
	}

	public virtual void Close() {
	}
}
}
