// Helper of the stand-in HTTP servers (it stands in for nothing itself): opens an HttpListener on
// 127.0.0.1 under a path, on the given port or, for port 0, on a free one (HttpListener cannot be
// given port 0, so a free port is asked of the system first; if another program takes it in the
// meantime, another one is tried), and answers its requests one after another on a background
// thread until the listener is closed.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Host.Servers
{
	internal static class LoopbackHttp
	{
		private const int FREE_PORT_ATTEMPTS = 10;

		/// <summary>Starts a listener for http://127.0.0.1:port{path} (path starts and ends with "/"); boundPort is the port it got.</summary>
		public static HttpListener Listen(int port, string path, out int boundPort)
		{
			if (port < 0 || port > 65535)
			{
				throw new ArgumentException("not a port: " + port);
			}
			for (int attempt = 1; ; attempt++)
			{
				int p = port != 0 ? port : FreePort();
				HttpListener listener = new HttpListener();
				listener.Prefixes.Add("http://127.0.0.1:" + p + path);
				try
				{
					listener.Start();
					boundPort = p;
					return listener;
				}
				catch (HttpListenerException)
				{
					listener.Close();
					if (port != 0 || attempt >= FREE_PORT_ATTEMPTS)
					{
						throw;
					}
				}
			}
		}

		/// <summary>Answers the listener's requests with answer on a background thread named name until the listener is closed; an answer that throws is logged and the next request taken.</summary>
		public static void Serve(HttpListener listener, string name, Action<HttpListenerContext> answer, Action<string> log)
		{
			Thread thread = new Thread(() => Loop(listener, answer, log));
			thread.IsBackground = true;
			thread.Name = name;
			thread.Start();
		}

		/// <summary>Sends body with the status and content type and closes the response.</summary>
		public static void Reply(HttpListenerResponse response, int status, string contentType, byte[] body)
		{
			response.StatusCode = status;
			response.ContentType = contentType;
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
			response.Close();
		}

		/// <summary>The arguments of a query ("?a=b&amp;c=d"), URL-decoded.</summary>
		public static Dictionary<string, string> ParseQuery(string query)
		{
			Dictionary<string, string> args = new Dictionary<string, string>();
			foreach (string pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = pair.IndexOf('=');
				string key = eq < 0 ? pair : pair.Substring(0, eq);
				string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
				args[WebUtility.UrlDecode(key)] = WebUtility.UrlDecode(value);
			}
			return args;
		}

		/// <summary>An argument, or empty when the query has none.</summary>
		public static string Arg(Dictionary<string, string> args, string key)
		{
			string value;
			return args.TryGetValue(key, out value) ? value : string.Empty;
		}

		private static void Loop(HttpListener listener, Action<HttpListenerContext> answer, Action<string> log)
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					answer(context);
				}
				catch (Exception e)
				{
					log("answer failed: " + e.Message);
				}
			}
		}

		private static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}
	}
}
