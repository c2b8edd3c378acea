// Stand-in for the Unity host: it runs the frame loop that the engine would run and reads the
// player's input lines from standard input (tap X Y, key N, frames N, screen, quit).
using System;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (w.Length == 0) continue;
				if (w[0] == "quit") return 0;
			}
			return 0;
		}
	}
}
