/*
 * Storage.cs
 *
 * Named files kept in the application's data folder (UnityEngine.Application.persistentDataPath),
 * grouped by a storage number: storage n is the folder "Storage/<n>" there. Storage 3 holds the
 * downloaded extras (banner.dat, billing.dat).
 */
namespace bririlin.unity.util {
using System.IO;

public static class Storage {
	/// <summary>
	/// Reads the whole file. When it does not exist, allowMissing gives null, otherwise a
	/// FileNotFoundException.
	/// </summary>
	public static byte[] Read(int storage, bool allowMissing, string name) {
		string path = Path.Combine(UnityEngine.Application.persistentDataPath, "Storage", storage.ToString(), name);
		if (!File.Exists(path)) {
			if (allowMissing) {
				return null;
			}
			throw new FileNotFoundException("storage " + storage + ": " + name, path);
		}
		return File.ReadAllBytes(path);
	}
}
}
