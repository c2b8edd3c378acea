/*
 * ResourceDownloader.cs
 *
 * Fills the resource store (record store 1), which the game downloads from its server, with the
 * resources shipped in the program's res/store1 folder: a file "<n>.txt" becomes record n as it
 * is, a folder "<n>" becomes record n as a zip archive of the files in it (see res/README.md).
 * AppData.ResourceReDownload empties the store again.
 */
namespace bririlin.unity.io {
using System;
using System.IO;
using System.IO.Compression;

public static class ResourceDownloader {
	private const int STORE = 1;

	/// <summary>
	/// Writes every record of the resource store; returns the number of records written.
	/// </summary>
	public static int Download() {
		string dir = Path.Combine(AppContext.BaseDirectory, "res", "store" + STORE);
		if (!Directory.Exists(dir)) {
			throw new DirectoryNotFoundException("no resources at " + dir);
		}
		int count = 0;
		RecordStore rs = RecordStore.OpenRecordStore(STORE);
		try {
			foreach (string path in Directory.GetFileSystemEntries(dir)) {
				int record;
				if (!int.TryParse(Path.GetFileNameWithoutExtension(path), out record) || record < 0) {
					continue;
				}
				if (Directory.Exists(path)) {
					rs.WriteRecord(record, Pack(path));
				} else {
					rs.WriteRecord(record, System.IO.File.ReadAllBytes(path));
				}
				count++;
			}
		} finally {
			rs.CloseRecordStore();
		}
		return count;
	}

	/// <summary>
	/// A zip archive of the files in a folder, named by their paths inside it.
	/// </summary>
	private static byte[] Pack(string dir) {
		MemoryStream output = new MemoryStream();
		using (ZipArchive zip = new ZipArchive(output, ZipArchiveMode.Create, true)) {
			string[] files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string file in files) {
				string name = Path.GetRelativePath(dir, file).Replace(Path.DirectorySeparatorChar, '/');
				ZipArchiveEntry entry = zip.CreateEntry(name);
				using (Stream s = entry.Open()) {
					byte[] data = System.IO.File.ReadAllBytes(file);
					s.Write(data, 0, data.Length);
				}
			}
		}
		return output.ToArray();
	}
}
}
