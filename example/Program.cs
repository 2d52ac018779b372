// Does the engine's part: loads the menu GP01, then takes one command a line until input ends.
using System;

Game.Start ();
string line;
while ((line = Console.ReadLine ()) != null)
	Game.Command (line);
