// Stands in for the cloud-save object storage (OSS) the game server hands out keys for: a small
// working store over HTTP, path style, as the channel SDK's transfers (TalkingDataGA.UpLoadScord /
// DownLoadScord) address it: {OSS_ENDPOINT}/{bucket}/{key}, the key's parts split by "/".
//   PUT  stores the body as the object (200), replacing an older one
//   GET  answers the object (200) or 404 when there is none
// Other methods answer 405, a path without bucket and key or with a "." / ".." / empty part 400.
// Objects are files under the data folder (Application.persistentDataPath): oss/{bucket}/{key}.
// Access keys and tokens are not asked for: the game server hands them out and the transfers send
// none.
//
// Setting: OSS_ENDPOINT (default http://127.0.0.1:8081): it listens on 127.0.0.1 at that address's
// port, 0 = any free port; Endpoint is then the address the game server must hand out.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Host.Servers
{
	public class OssServer
	{
		public const string DEFAULT_ENDPOINT = "http://127.0.0.1:8081";

		private readonly object lock_ = new object();
		private HttpListener listener_;
		private string root_;

		public int Port { get; private set; }

		/// <summary>The endpoint to hand out, with the port the server got.</summary>
		public string Endpoint
		{
			get { return "http://127.0.0.1:" + Port; }
		}

		/// <summary>Starts the server on the port of the OSS_ENDPOINT setting.</summary>
		public static OssServer Start()
		{
			string setting = Environment.GetEnvironmentVariable("OSS_ENDPOINT");
			Uri url;
			if (!Uri.TryCreate(string.IsNullOrEmpty(setting) ? DEFAULT_ENDPOINT : setting, UriKind.Absolute, out url) || url.Scheme != "http")
			{
				throw new ArgumentException("OSS_ENDPOINT is not an http address: " + setting);
			}
			OssServer server = new OssServer();
			server.root_ = Path.Combine(UnityEngine.Application.persistentDataPath, "oss");
			int port;
			server.listener_ = LoopbackHttp.Listen(url.Port, "/", out port);
			server.Port = port;
			LoopbackHttp.Serve(server.listener_, "oss server", server.Answer, Log);
			Log("listening on " + server.Endpoint + ", objects in " + server.root_);
			return server;
		}

		public void Stop()
		{
			listener_.Close();
		}

		/// <summary>Answers one request; a request that fails is cut off.</summary>
		private void Answer(HttpListenerContext context)
		{
			try
			{
				Answer(context.Request, context.Response);
			}
			catch (Exception)
			{
				try
				{
					context.Response.Abort();
				}
				catch (Exception)
				{
				}
				throw;
			}
		}

		private void Answer(HttpListenerRequest request, HttpListenerResponse response)
		{
			string file = FileOf(request.Url.AbsolutePath);
			if (file == null)
			{
				Reply(response, 400, Encoding.UTF8.GetBytes("InvalidObjectName"));
				return;
			}
			if (request.HttpMethod == "PUT")
			{
				MemoryStream body = new MemoryStream();
				request.InputStream.CopyTo(body);
				lock (lock_)
				{
					Directory.CreateDirectory(Path.GetDirectoryName(file));
					File.WriteAllBytes(file, body.ToArray());
				}
				Log("stored " + request.Url.AbsolutePath + " (" + body.Length + " bytes)");
				Reply(response, 200, new byte[0]);
			}
			else if (request.HttpMethod == "GET")
			{
				byte[] data = null;
				lock (lock_)
				{
					if (File.Exists(file))
					{
						data = File.ReadAllBytes(file);
					}
				}
				if (data == null)
				{
					Reply(response, 404, Encoding.UTF8.GetBytes("NoSuchKey"));
				}
				else
				{
					Reply(response, 200, data);
				}
			}
			else
			{
				Reply(response, 405, Encoding.UTF8.GetBytes("MethodNotAllowed"));
			}
		}

		/// <summary>The file of the object /{bucket}/{key}, or null when the path names none.</summary>
		private string FileOf(string path)
		{
			string[] parts = path.TrimStart('/').Split('/');
			if (parts.Length < 2)
			{
				return null;
			}
			string file = root_;
			foreach (string escaped in parts)
			{
				string part = Uri.UnescapeDataString(escaped);
				if (part.Length == 0 || part == "." || part == ".." || part.IndexOfAny(new char[] { '/', '\\', '\0' }) >= 0)
				{
					return null;
				}
				file = Path.Combine(file, part);
			}
			return file;
		}

		private static void Reply(HttpListenerResponse response, int status, byte[] body)
		{
			LoopbackHttp.Reply(response, status, "application/octet-stream", body);
		}

		private static void Log(string message)
		{
			Console.Error.WriteLine("[oss] " + message);
		}
	}
}
