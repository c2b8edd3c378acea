// Stands in for the publisher's web service the login starts from: the game-options page (the
// GAME_OPTIONS_URL setting, default http://127.0.0.1:8080/GetGameOptions.php; it listens on
// 127.0.0.1 at that URL's port, 0 = any free port, and Url is then the address to use) and the
// PHP CGIs beside it that CYReceiver asks once the options have named this host as php_s_addr.
// Answers, as CYReceiver reads them:
//   {options path}?chid=&gid=   JSON of strings: name (the site's soft-key label), gid, chid (as
//                               asked), success ("1": the site is open), weburl (the site root:
//                               the friend server's Url, under which the friend and service CGIs
//                               are), php_s_addr (this server's host:port), java_s_addr (the login
//                               and game server's host:port)
//   /android/gm{id}/cgi/get_server_notify.php?pid=   "0|": the notice is the text after the "|";
//                                                    none here, so the login starts at once
//   /android/gm{id}/cgi/GetFCM.php?ChannelID=        "true": the minors' play limits apply on the
//                                                    channel (the player's age comes from the
//                                                    channel SDK, which reports none here)
//   /android/gm{id}/cgi/GetFCMJJR.php?mouth=&day=    "false": no holiday calendar here, every
//                                                    day is a working day
// Anything else answers 404.
//
// Start it with GameOptionsServer.Start(loginAddress, siteRoot) once the game server and the
// friend server run.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace Host.Servers
{
	public class GameOptionsServer
	{
		public const string DEFAULT_URL = "http://127.0.0.1:8080/GetGameOptions.php";

		/// <summary>The site's name the options give; it becomes soft-key label 11 (the site key: "ｻｲﾄ").</summary>
		private const string SITE_NAME = "ｻｲﾄ";

		private static readonly Regex CGI = new Regex("^/android/gm[0-9]+/cgi/([A-Za-z_]+\\.php)$");

		private HttpListener listener_;
		private string path_;
		private string loginAddress_;
		private string siteRoot_;

		public int Port { get; private set; }

		/// <summary>The options page's address, with the port the server got.</summary>
		public string Url
		{
			get { return "http://127.0.0.1:" + Port + path_; }
		}

		/// <summary>host:port of this server, as the options name the PHP host.</summary>
		public string Address
		{
			get { return "127.0.0.1:" + Port; }
		}

		/// <summary>Starts the server on the port and path of the GAME_OPTIONS_URL setting.</summary>
		public static GameOptionsServer Start(string loginAddress, string siteRoot)
		{
			string setting = Environment.GetEnvironmentVariable("GAME_OPTIONS_URL");
			Uri url;
			if (!Uri.TryCreate(string.IsNullOrEmpty(setting) ? DEFAULT_URL : setting, UriKind.Absolute, out url) || url.Scheme != "http")
			{
				throw new ArgumentException("GAME_OPTIONS_URL is not an http address: " + setting);
			}
			GameOptionsServer server = new GameOptionsServer();
			server.path_ = url.AbsolutePath;
			server.loginAddress_ = loginAddress;
			server.siteRoot_ = siteRoot;
			int port;
			server.listener_ = LoopbackHttp.Listen(url.Port, "/", out port);
			server.Port = port;
			LoopbackHttp.Serve(server.listener_, "game options server", server.Reply, Log);
			Log("listening on " + server.Url);
			return server;
		}

		public void Stop()
		{
			listener_.Close();
		}

		private void Reply(HttpListenerContext context)
		{
			int status = 200;
			string body = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString.Get("chid"), context.Request.QueryString.Get("gid"));
			if (body == null)
			{
				status = 404;
				body = "not found";
			}
			LoopbackHttp.Reply(context.Response, status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(body));
		}

		/// <summary>The answer to a GET of path, or null for an unknown path.</summary>
		private string Answer(string path, string chid, string gid)
		{
			if (path == path_)
			{
				Dictionary<string, string> options = new Dictionary<string, string>();
				options["name"] = SITE_NAME;
				options["gid"] = gid ?? string.Empty;
				options["chid"] = chid ?? string.Empty;
				options["success"] = "1";
				options["weburl"] = siteRoot_;
				options["php_s_addr"] = Address;
				options["java_s_addr"] = loginAddress_;
				Log("options for game " + gid + ", channel " + chid + ": login server " + loginAddress_);
				return JsonSerializer.Serialize(options);
			}
			Match cgi = CGI.Match(path);
			if (!cgi.Success)
			{
				return null;
			}
			switch (cgi.Groups[1].Value)
			{
				case "get_server_notify.php":
					return "0|";
				case "GetFCM.php":
					return "true";
				case "GetFCMJJR.php":
					return "false";
				default:
					return null;
			}
		}

		private static void Log(string message)
		{
			Console.Error.WriteLine("[game options] " + message);
		}
	}
}
