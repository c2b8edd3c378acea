/*
 * RecordStore.cs
 *
 * A numbered store of numbered records (byte arrays) kept on the device. Store 0 holds the
 * game's save data, store 1 the downloaded resources (see ResourceDownloader).
 * Each store is a folder "RecordStore/<store>" under the application's data folder
 * (UnityEngine.Application.persistentDataPath), each record a file "<record>.rec" in it, so what
 * is written is read back after a restart. Records are numbered from 0; a record that was never
 * written reads as null.
 */
namespace bririlin.unity.io {
using System;
using System.IO;
using java.io;

public class RecordStore {
	private static readonly object lock_ = new object();
	private static RecordStoreListener listener_;

	private readonly int id_;
	private readonly string dir_;
	private bool closed_;

	private RecordStore(int id, string dir) {
		id_ = id;
		dir_ = dir;
	}

	/// <summary>
	/// Registers the listener that is asked to recover when a record cannot be written
	/// (null removes it).
	/// </summary>
	public static void SetListener(RecordStoreListener listener) {
		listener_ = listener;
	}

	/// <summary>
	/// Opens the store with the given number, creating it when it does not exist yet.
	/// </summary>
	public static RecordStore OpenRecordStore(int id) {
		if (id < 0) {
			throw new ArgumentOutOfRangeException("id", "record store " + id);
		}
		string dir = Path.Combine(UnityEngine.Application.persistentDataPath, "RecordStore", id.ToString());
		lock (lock_) {
			Directory.CreateDirectory(dir);
		}
		return new RecordStore(id, dir);
	}

	/// <summary>
	/// Opens the store, reads one record and closes the store again.
	/// </summary>
	public static byte[] ReadRecord(int id, int record) {
		RecordStore rs = OpenRecordStore(id);
		try {
			return rs.ReadRecord(record);
		} finally {
			rs.CloseRecordStore();
		}
	}

	/// <summary>
	/// Reads a record; null when it was never written.
	/// </summary>
	public byte[] ReadRecord(int record) {
		string path = GetPath(record);
		lock (lock_) {
			CheckOpen();
			if (!System.IO.File.Exists(path)) {
				return null;
			}
			return System.IO.File.ReadAllBytes(path);
		}
	}

	/// <summary>
	/// Writes a record, replacing what it held. The data goes through a DataOutputStream first;
	/// when that fails the registered listener may free memory and flush it again
	/// (OnWriteRecordError returns true when it did). The file is replaced in one step, so a
	/// failed write leaves the old record.
	/// </summary>
	public void WriteRecord(int record, byte[] data) {
		string path = GetPath(record);
		if (data == null) {
			data = new byte[0];
		}
		ByteArrayOutputStream bout = new ByteArrayOutputStream();
		DataOutputStream dos = new DataOutputStream(bout);
		try {
			dos.Write(data, 0, data.Length);
			dos.Flush();
		} catch (Exception err) {
			RecordStoreListener listener = listener_;
			if (listener == null || !listener.OnWriteRecordError(dos, err)) {
				throw;
			}
		}
		byte[] bytes = bout.ToByteArray();
		dos.Close();
		lock (lock_) {
			CheckOpen();
			string temp = path + ".tmp";
			System.IO.File.WriteAllBytes(temp, bytes);
			System.IO.File.Move(temp, path, true);
		}
	}

	/// <summary>
	/// The number of records: one more than the highest record number written.
	/// </summary>
	public int GetNumRecords() {
		int num = 0;
		lock (lock_) {
			if (!Directory.Exists(dir_)) {
				return 0;
			}
			foreach (string file in Directory.GetFiles(dir_, "*.rec")) {
				int record;
				if (int.TryParse(Path.GetFileNameWithoutExtension(file), out record) && record >= num) {
					num = record + 1;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Deletes every record of the store; the store itself stays.
	/// </summary>
	public void RemoveAllRecord() {
		lock (lock_) {
			CheckOpen();
			if (!Directory.Exists(dir_)) {
				return;
			}
			foreach (string file in Directory.GetFiles(dir_, "*.rec")) {
				System.IO.File.Delete(file);
			}
		}
	}

	public void CloseRecordStore() {
		closed_ = true;
	}

	private string GetPath(int record) {
		if (record < 0) {
			throw new ArgumentOutOfRangeException("record", "record " + record + " of store " + id_);
		}
		return Path.Combine(dir_, record + ".rec");
	}

	private void CheckOpen() {
		if (closed_) {
			throw new InvalidOperationException("record store " + id_ + " is closed");
		}
	}
}
}
