/*
 * JarInflater.cs
 *
 * Opens an archive (a jar, i.e. a zip file) held in memory and reads its entries by name.
 * Used for record 0 of the resource store (softkey.txt, text.txt) and for banner.dat.
 */
namespace bririlin.unity.util {
using System;
using System.IO;
using System.IO.Compression;
using java.io;

public class JarInflater {
	private ZipArchive zip_;

	public JarInflater(byte[] data) {
		if (data == null) {
			throw new ArgumentNullException("data", "no archive");
		}
		zip_ = new ZipArchive(new MemoryStream(data, false), ZipArchiveMode.Read);
	}

	/// <summary>
	/// The bytes of the entry with this name; null when the archive has no such entry.
	/// </summary>
	public byte[] GetData(string name) {
		ZipArchiveEntry entry = GetEntry(name);
		if (entry == null) {
			return null;
		}
		using (Stream input = entry.Open()) {
			MemoryStream output = new MemoryStream((int)entry.Length);
			input.CopyTo(output);
			return output.ToArray();
		}
	}

	/// <summary>
	/// The unpacked size of the entry with this name; -1 when the archive has no such entry.
	/// </summary>
	public long GetSize(string name) {
		ZipArchiveEntry entry = GetEntry(name);
		if (entry == null) {
			return -1L;
		}
		return entry.Length;
	}

	/// <summary>
	/// A stream over the entry with this name; null when the archive has no such entry.
	/// </summary>
	public InputStream GetInputStream(string name) {
		byte[] data = GetData(name);
		if (data == null) {
			return null;
		}
		return new ByteArrayInputStream(data);
	}

	public void Close() {
		if (zip_ != null) {
			zip_.Dispose();
		}
		zip_ = null;
	}

	private ZipArchiveEntry GetEntry(string name) {
		if (zip_ == null) {
			throw new InvalidOperationException("archive is closed");
		}
		return zip_.GetEntry(name);
	}
}
}
