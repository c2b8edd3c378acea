using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// One game, played as a person plays it: the host program in its own process, with its own data
	/// folder and the stand-in servers on free loopback ports, driven by the host's input lines.
	/// </summary>
	public sealed class GameRun : IDisposable
	{
		private readonly Process process_;
		private readonly List<string> output_ = new List<string>();
		private readonly StringBuilder log_ = new StringBuilder();
		private int read_;

		public string DataDir { get; }

		/// <summary>A new empty data folder, for a game played for the first time on this device.</summary>
		public static string NewDataDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "sweets-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>settings: more environment settings for the host, "NAME=value".</summary>
		public static GameRun Start(string dataDir = null, params string[] settings)
		{
			return new GameRun(dataDir ?? NewDataDir(), settings);
		}

		private GameRun(string dataDir, string[] settings)
		{
			DataDir = dataDir;
			ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Host.dll") + "\"");
			info.WorkingDirectory = AppContext.BaseDirectory;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			info.StandardOutputEncoding = Encoding.UTF8;
			info.Environment["GAME_DATA_DIR"] = dataDir;
			info.Environment["GAME_SERVER_PORT"] = "0";
			info.Environment["FRIEND_SERVER_PORT"] = "0";
			info.Environment["OSS_ENDPOINT"] = "http://127.0.0.1:0";
			info.Environment["GAME_OPTIONS_URL"] = "http://127.0.0.1:0/GetGameOptions.php";
			info.Environment["LANG"] = "ja_JP.UTF-8";
			foreach (string setting in settings)
			{
				int eq = setting.IndexOf('=');
				info.Environment[setting.Substring(0, eq)] = setting.Substring(eq + 1);
			}
			process_ = Process.Start(info);
			process_.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (output_) output_.Add(e.Data); };
			process_.ErrorDataReceived += (sender, e) => { if (e.Data != null) lock (log_) log_.AppendLine(e.Data); };
			process_.BeginOutputReadLine();
			process_.BeginErrorReadLine();
		}

		/// <summary>Sends one input line (a command, or the answer to a dialog or the text panel).</summary>
		public void Line(string line)
		{
			try
			{
				process_.StandardInput.WriteLine(line);
				process_.StandardInput.Flush();
			}
			catch (IOException) when (process_.HasExited)
			{
				// the game has ended: what it printed before is all there is
			}
		}

		public void Frames(int n) { Line("frames " + n); }

		public void Tap(int x, int y) { Line("tap " + x + " " + y); Frames(3); }

		public void Key(int key) { Line("key " + key); Frames(3); }

		/// <summary>A tap and the frames the game needs to take it; returns the screen after it.</summary>
		public string Do(int x, int y)
		{
			Tap(x, y);
			Frames(12);
			return Screen();
		}

		/// <summary>Taps twice: the first selects, the second decides.</summary>
		public string Pick(int x, int y)
		{
			Do(x, y);
			return Do(x, y);
		}

		/// <summary>The line of a screen that names the form on top.</summary>
		public static string Top(string screen)
		{
			return screen.Split('\n').Where(l => l.StartsWith("form ")).LastOrDefault() ?? "";
		}

		/// <summary>What the host printed since the last call (dialogs and screens).</summary>
		public string Output()
		{
			lock (output_)
			{
				string text = string.Join("\n", output_.GetRange(read_, output_.Count - read_));
				read_ = output_.Count;
				return text;
			}
		}

		/// <summary>The form stack, soft keys and everything drawn in the last frame.</summary>
		public string Screen()
		{
			Line("screen");
			Stopwatch clock = Stopwatch.StartNew();
			StringBuilder screen = new StringBuilder();
			while (clock.ElapsedMilliseconds < 30000)
			{
				lock (output_)
				{
					while (read_ < output_.Count)
					{
						string line = output_[read_++];
						if (line == "end of screen")
						{
							return screen.ToString();
						}
						screen.AppendLine(line);
					}
				}
				if (process_.HasExited)
				{
					break;
				}
				Thread.Sleep(20);
			}
			throw new Xunit.Sdk.XunitException("no screen; host log:\n" + Log());
		}

		/// <summary>Runs frames, in real time, until the screen shows the text; returns that screen.</summary>
		public string Until(string text, int seconds = 60)
		{
			Stopwatch clock = Stopwatch.StartNew();
			string screen = "";
			while (clock.Elapsed.TotalSeconds < seconds && !process_.HasExited)
			{
				Frames(5);
				screen = Screen();
				if (screen.Contains(text))
				{
					return screen;
				}
				Thread.Sleep(50);
			}
			throw new Xunit.Sdk.XunitException("\"" + text + "\" never shown; last screen:\n" + screen + "\nhost log:\n" + Log());
		}

		/// <summary>What the game and the stand-ins logged (standard error).</summary>
		public string Log()
		{
			lock (log_)
			{
				return log_.ToString();
			}
		}

		public bool HasExited(int waitMs)
		{
			if (!process_.WaitForExit(waitMs))
			{
				return false;
			}
			process_.WaitForExit(); // and what it printed last has been read
			return true;
		}

		/// <summary>The host's exit code (after HasExited).</summary>
		public int ExitCode { get { return process_.ExitCode; } }

		public void Dispose()
		{
			try
			{
				if (!process_.HasExited)
				{
					Line("quit");
					if (!process_.WaitForExit(20000))
					{
						process_.Kill(true);
					}
				}
			}
			catch (IOException)
			{
			}
			process_.Dispose();
		}
	}
}
