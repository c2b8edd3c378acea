/*
 * RecordStoreListener.cs
 */
namespace bririlin.unity.io {
using System;
using java.io;

public interface RecordStoreListener {
	/// <summary>
	/// Receives the output stream and the exception together; what the returned bool means is left
	/// to the implementer.
	/// </summary>
	bool OnWriteRecordError(DataOutputStream dos, Exception err);
}
}
