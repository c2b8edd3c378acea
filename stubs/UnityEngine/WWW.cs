// Stands in for the Unity engine: a download. An http(s) address is fetched for real with
// System.Net.Http, a file:// address is read from disk. The download runs in the background; a
// coroutine that yields the WWW resumes once it is done.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		private static readonly HttpClient client_ = new HttpClient();

		private readonly Task<byte[]> download_;
		private string error_;

		public WWW(string url)
		{
			download_ = Download(url);
		}

		private async Task<byte[]> Download(string url)
		{
			try
			{
				Uri uri = new Uri(url);
				if (uri.IsFile)
				{
					return await File.ReadAllBytesAsync(uri.LocalPath);
				}
				using (HttpResponseMessage response = await client_.GetAsync(uri))
				{
					if (!response.IsSuccessStatusCode)
					{
						error_ = (int)response.StatusCode + " " + response.ReasonPhrase;
						return new byte[0];
					}
					return await response.Content.ReadAsByteArrayAsync();
				}
			}
			catch (Exception e)
			{
				error_ = e.Message;
				return new byte[0];
			}
		}

		/// <summary>True once the download has finished, well or not.</summary>
		public bool isDone
		{
			get { return download_.IsCompleted; }
		}

		/// <summary>Why the download failed, or null if it succeeded (or is still running).</summary>
		public string error
		{
			get { return isDone ? error_ : null; }
		}

		/// <summary>The bytes fetched; empty while running or after an error.</summary>
		public byte[] bytes
		{
			get { return isDone ? download_.Result : new byte[0]; }
		}

		/// <summary>The bytes fetched, read as UTF-8.</summary>
		public string text
		{
			get { return Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF'); }
		}
	}
}
