/*
 * OutputStream.cs
 * java.io.OutputStream: a sink of bytes written one at a time or in blocks.
 */
namespace java.io {

public abstract class OutputStream {
	// writes the low 8 bits of b
	public abstract void Write(int b);

	public virtual void Write(byte[] b) {
		Write(b, 0, b.Length);
	}

	public virtual void Write(byte[] b, int off, int len) {
		if (off < 0 || len < 0 || len > b.Length - off) {
			throw new System.IndexOutOfRangeException();
		}
		for (int i = 0; i < len; i++) {
			Write(b[off + i]);
		}
	}

	public virtual void Flush() {
	}

	public virtual void Close() {
	}
}
}
