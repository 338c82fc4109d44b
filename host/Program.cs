// The start: dotnet run --project host -- [--data DIR] [--seed N]
// Loads the title scene, then reads one command a line from standard input.
using System;
using System.IO;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Tennis");
			int seed = 1;
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--data") data = args[++i];
				else if (args[i] == "--seed") seed = int.Parse(args[++i]);
			}
			Game game = new Game(data, seed, Console.Out);
			string line;
			while (!game.Quit && (line = Console.ReadLine()) != null) game.Run(line);
			if (game.Quit) Console.WriteLine("quit");
			return 0;
		}
	}
}
