// Stand-in for the Unity host: it builds the scene, runs the frame loop that the engine would run
// (UnityEngine.Internal.PlayerLoop) and reads the player's input lines from standard input:
//   tap X Y    touch at game coordinates (while the WeChat picture is shown: its close button)
//   key N      key code as the framework's Canvas sees it (24: the back key, which asks to end)
//   frames N   run N frames (at the game's frame rate when a person types at a terminal, as fast as
//              possible when the input comes from a file or pipe)
//   screen     print what is on the screen
//   quit       end the game
// It exits 0 on quit, at the end of the input, or when the game ends itself (Application.Quit).
// Lines are read one at a time on this thread, so a modal dialog may read its answer from
// Console.In between two commands. Logs go to standard error.
using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.Internal;

namespace Host
{
	public static class Program
	{
		/// <summary>The scene's WeChat picture and the application object (set by CreateScene).</summary>
		private static GameObject weiXinBg_;
		private static main.Main main_;

		public static int Main(string[] args)
		{
			// the stand-in servers start here, before the scene
			StartServers();
			CreateScene();
			bool paced = !Console.IsInputRedirected;
			string line;
			while (!PlayerLoop.IsQuitRequested && (line = Console.ReadLine()) != null)
			{
				string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (w.Length == 0)
				{
					continue;
				}
				int a = 0;
				int b = 0;
				bool ok = (w.Length < 2 || int.TryParse(w[1], out a)) && (w.Length < 3 || int.TryParse(w[2], out b));
				if (w[0] == "quit" && w.Length == 1)
				{
					break;
				}
				else if (w[0] == "tap" && w.Length == 3 && ok)
				{
					Tap(a, b);
				}
				else if (w[0] == "key" && w.Length == 2 && ok)
				{
					Key(a);
				}
				else if (w[0] == "frames" && w.Length == 2 && ok)
				{
					RunFrames(a, paced);
				}
				else if (w[0] == "screen" && w.Length == 1)
				{
					Screen();
				}
				else
				{
					Console.Error.WriteLine("host: unknown command: " + line);
				}
			}
			PlayerLoop.Shutdown();
			return 0;
		}

		/// <summary>
		/// Starts the stand-in servers on 127.0.0.1, each on the port of its setting (0 = a free one).
		/// Those started later, and the game, learn the ports that were got: the OSS endpoint goes to
		/// the game server (OSS_ENDPOINT), the game server's and the friend server's addresses to the
		/// game options, and the game-options address to the game (GAME_OPTIONS_URL, read when the
		/// game first uses GameDefines, after this).
		/// </summary>
		private static void StartServers()
		{
			Servers.OssServer oss = Servers.OssServer.Start();
			Environment.SetEnvironmentVariable("OSS_ENDPOINT", oss.Endpoint);
			Servers.GameServer game = Servers.GameServer.Start();
			Servers.FriendServer friend = Servers.FriendServer.Start();
			Servers.ServiceServer.Start(friend.Url);
			Servers.GameOptionsServer options = Servers.GameOptionsServer.Start(game.Address, friend.Url);
			Environment.SetEnvironmentVariable("GAME_OPTIONS_URL", options.Url);
		}

		/// <summary>The scene: the objects the game's Unity scene holds when it starts.</summary>
		private static void CreateScene()
		{
			// The WeChat panel, hidden until the game shows it (main.Main.WeiXinBg).
			GameObject weiXinBg = new GameObject("WeiXinBg");
			weiXinBg.SetActive(false);
			weiXinBg_ = weiXinBg;

			// The application object. Its fields are filled in while it is inactive, so that they are
			// set before Awake, as the scene file sets them.
			GameObject application = new GameObject("Main");
			application.SetActive(false);
			main_ = application.AddComponent<main.Main>();
			main_.WeiXinBg = weiXinBg;
			application.SetActive(true);
		}

		/// <summary>Runs n frames, each lasting one frame time when paced.</summary>
		private static void RunFrames(int n, bool paced)
		{
			Stopwatch clock = Stopwatch.StartNew();
			double due = 0;
			for (int i = 0; i < n && !PlayerLoop.IsQuitRequested; i++)
			{
				PlayerLoop.Step();
				if (paced)
				{
					due += PlayerLoop.FrameTime;
					int wait = (int)((due - clock.Elapsed.TotalSeconds) * 1000);
					if (wait > 0)
					{
						Thread.Sleep(wait);
					}
				}
			}
		}

		/// <summary>
		/// Hands the touch to the framework's Canvas: down next frame, up the frame after. While the
		/// WeChat picture is shown it covers the screen, and its close button (in the scene, wired to
		/// Main.CloseWeiXin) takes the touch.
		/// </summary>
		private static void Tap(int x, int y)
		{
			if (weiXinBg_.activeSelf)
			{
				main_.CloseWeiXin();
				return;
			}
			bririlin.unity.ui.Canvas.GetInstance().Tap(x, y);
		}

		/// <summary>
		/// Hands the key to the Canvas for the next frame. Below 32 it is a key code (the Canvas' bit
		/// 1 &lt;&lt; code: 16 left, 17 up, 18 right, 19 down, 20 OK, 21/22 left/right soft key, 23 menu,
		/// 24 back); from 32 on it is the bit itself, as the
		/// game tests it (65536 left ... 1048576 OK).
		/// </summary>
		private static void Key(int code)
		{
			bririlin.unity.ui.Canvas.GetInstance().PressKey(code < 32 ? 1 << code : code);
		}

		/// <summary>Prints the form stack (bottom first) and what was drawn in the last frame.</summary>
		private static void Screen()
		{
			Console.WriteLine("frame " + Time.frameCount + ", time " + Time.time.ToString("0.000") + " s");
			bririlin.unity.ui.IApplication app = bririlin.unity.ui.IApplication.GetCurrentApp();
			bririlin.unity.form.FormManagerBase fm = app == null ? null : app.GetFormManager();
			if (fm != null)
			{
				for (int i = 0; i < fm.GetFormsNum(); i++)
				{
					Console.WriteLine("form " + i + ": " + fm.GetForm(i));
				}
			}
			bririlin.unity.ui.Canvas canvas = bririlin.unity.ui.Canvas.GetInstance();
			if (weiXinBg_.activeSelf)
			{
				Console.WriteLine("shown: WeiXinBg");
			}
			Console.WriteLine("soft keys: " + string.Join(" | ", new string[] { canvas.GetSoftLabel(0), canvas.GetSoftLabel(1), canvas.GetSoftLabel(2), canvas.GetSoftLabel(3) }));
			foreach (string line in canvas.GetGraphics().GetLastFrame())
			{
				Console.WriteLine(line);
			}
			Console.WriteLine("end of screen");
		}
	}
}
