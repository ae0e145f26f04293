// Starts the game's menu and reads commands from standard input, one a line; see README.
using System;
using UnityEngine;

public static class Program {
	public static void Main() {
		Game game = new Game();
		Console.Write(game.Screen());
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			if (line.Trim() == "") continue;
			Console.WriteLine("> " + line.Trim());
			Console.Write(game.Do(line));
		}
	}
}
