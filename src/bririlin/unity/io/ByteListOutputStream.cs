/*
 * ByteListOutputStream.cs
 *
 * An output stream that collects what is written in memory, in a growing list of bytes; the
 * whole of it, or a part, is taken out as an array.
 */
namespace bririlin.unity.io {
using System;
using System.Collections.Generic;
using java.io;

public class ByteListOutputStream : OutputStream {
	private readonly List<byte> bytes_ = new List<byte>();

	public override void Write(int b) {
		bytes_.Add((byte)b);
	}

	/// <summary>
	/// The number of bytes written.
	/// </summary>
	public int Size() {
		return bytes_.Count;
	}

	public byte[] ToByteArray() {
		return bytes_.ToArray();
	}

	/// <summary>
	/// length bytes from offset on.
	/// </summary>
	public byte[] ToByteArray(int offset, int length) {
		byte[] result = new byte[length];
		bytes_.CopyTo(offset, result, 0, length);
		return result;
	}
}
}
