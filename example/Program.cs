// The host's part: starts the game at Scene1, or at the scene named as the argument, then plays it from the
// commands on standard input, one a line: wait SECONDS, click NAME, drag NAME TARGET, show NAME.
using System;
using System.Globalization;
using UnityEngine;

GameHost.Load(args.Length > 0 ? args[0] : "Scene1");
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	GameObject first = words.Length > 1 ? GameObject.Find(words[1]) : null;
	GameObject second = words.Length > 2 ? GameObject.Find(words[2]) : null;
	if (words[0] == "wait" && words.Length > 1)
		GameHost.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
	else if (words[0] != "click" && words[0] != "show" && words[0] != "drag")
		Console.WriteLine("unknown command: " + line);
	else if (first == null)
		Console.WriteLine("unknown object: " + (words.Length > 1 ? words[1] : ""));
	else if (words[0] == "click")
		GameHost.Click(first);
	else if (words[0] == "show")
		Console.WriteLine(GameHost.Show(first));
	else if (second == null)
		Console.WriteLine("unknown object: " + (words.Length > 2 ? words[2] : ""));
	else
		GameHost.Drag(first, second);
}
