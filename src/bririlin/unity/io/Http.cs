/*
 * The framework's blocking HTTP client. Connect sends a request and returns the whole response
 * body; with post data it is a POST of those bytes, otherwise a GET. The URL and text of the last
 * failure are kept for error reports: Main writes them into the error log, and MatchForm pops the
 * text to show it after its connection thread fails.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;

namespace bririlin.unity.io
{
	public class Http
	{
		private static readonly HttpClient client_ = new HttpClient();

		private static readonly object lock_ = new object();

		private static string errorUrl_ = null;

		private static string errorText_ = null;

		/// <summary>
		/// Sends a request to url and returns the response body. post null means GET; otherwise
		/// post is sent as the body of a POST. A failure (no connection, or a status outside
		/// 200-299) is recorded for GetErrorUrl/GetErrorText; then, when throwError is true, an
		/// IOException is thrown, and otherwise null is returned.
		/// </summary>
		public static byte[] Connect(string url, byte[] post, bool throwError)
		{
			try
			{
				HttpRequestMessage request;
				if (post == null)
				{
					request = new HttpRequestMessage(HttpMethod.Get, url);
				}
				else
				{
					request = new HttpRequestMessage(HttpMethod.Post, url);
					ByteArrayContent content = new ByteArrayContent(post);
					content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
					request.Content = content;
				}
				using (request)
				using (HttpResponseMessage response = client_.Send(request))
				{
					if (!response.IsSuccessStatusCode)
					{
						throw new IOException("HTTP " + (int)response.StatusCode + " " + response.ReasonPhrase);
					}
					using (Stream body = response.Content.ReadAsStream())
					using (MemoryStream data = new MemoryStream())
					{
						body.CopyTo(data);
						return data.ToArray();
					}
				}
			}
			catch (Exception ex)
			{
				lock (lock_)
				{
					errorUrl_ = url;
					errorText_ = ex.Message;
				}
				if (throwError)
				{
					if (ex is IOException)
					{
						throw;
					}
					throw new IOException(ex.Message, ex);
				}
				return null;
			}
		}

		/// <summary>
		/// URL of the last failed request, or null if none failed.
		/// </summary>
		public static string GetErrorUrl()
		{
			lock (lock_)
			{
				return errorUrl_;
			}
		}

		/// <summary>
		/// Text of the last failure, or null if none failed (or it was popped).
		/// </summary>
		public static string GetErrorText()
		{
			lock (lock_)
			{
				return errorText_;
			}
		}

		/// <summary>
		/// Returns the text of the last failure and clears it, so each failure is shown once.
		/// </summary>
		public static string PopErrorText()
		{
			lock (lock_)
			{
				string text = errorText_;
				errorText_ = null;
				return text;
			}
		}
	}
}
