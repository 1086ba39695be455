using System;

// Starts the game and plays the commands read from standard input, one per line.
int prefs = Array.IndexOf(args, "--prefs");
var game = new Game(prefs >= 0 ? args[prefs + 1] : "player.prefs");
int adOrder = Array.IndexOf(args, "--adorder");
if (adOrder >= 0) game.adOrder = args[adOrder + 1];
game.Launch();
string line;
while ((line = Console.ReadLine()) != null)
{
	if (Console.IsInputRedirected) Console.WriteLine("> " + line);
	if (!game.Run(line)) break;
}
game.Quit();
