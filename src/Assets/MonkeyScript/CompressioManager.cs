/*
 * Compresses and decompresses a whole save in memory. MonkeyData compresses a queued save just
 * before it is uploaded, and AppData._loadGame and MonkeyData.LoadBaseGameData decompress the
 * bytes they read back, so both directions must use the same format: here a gzip stream.
 */
using System.IO;
using System.IO.Compression;

namespace Assets.MonkeyScript
{
	public class CompressioManager
	{
		private static CompressioManager instance_ = null;

		/// <summary>
		/// The one shared instance, created on first use.
		/// </summary>
		public static CompressioManager Instance
		{
			get
			{
				if (instance_ == null)
				{
					instance_ = new CompressioManager();
				}
				return instance_;
			}
		}

		private CompressioManager()
		{
		}

		/// <summary>
		/// Returns the gzip-compressed form of the given bytes.
		/// </summary>
		public byte[] CompressionMemoryData(byte[] data)
		{
			using (MemoryStream output = new MemoryStream())
			{
				using (GZipStream zip = new GZipStream(output, CompressionLevel.Optimal, true))
				{
					zip.Write(data, 0, data.Length);
				}
				return output.ToArray();
			}
		}

		/// <summary>
		/// Returns the bytes that CompressionMemoryData compressed. Data that is not in that
		/// format throws InvalidDataException, which the callers catch and report.
		/// </summary>
		public byte[] DecompressionMemoryData(byte[] data)
		{
			using (MemoryStream input = new MemoryStream(data))
			using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
			using (MemoryStream output = new MemoryStream())
			{
				zip.CopyTo(output);
				return output.ToArray();
			}
		}
	}
}
