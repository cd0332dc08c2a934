// The host: does the engine's part for the game's scripts. It loads level 0, then reads commands
// from standard input, one a line (touch, key, wait, hit, enter, send, show; see README.md), and
// after each prints what the last frame drew, one element a line.
using System;
using System.Globalization;
using UnityEngine;

Scenes.Start();
Engine.Frame();
Print();
string line;
while (!Engine.Quit && (line = Console.ReadLine()) != null)
{
	string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	string rest = string.Join(" ", words, Math.Min(2, words.Length), Math.Max(0, words.Length - 2));
	try
	{
		switch (words[0])
		{
			case "touch":
				Engine.Touch(Number(words[1]), Number(words[2]), words.Length > 3 ? Number(words[3]) : 0);
				break;
			case "key":
				Engine.Key(Enum.Parse<KeyCode>(words[1]), words.Length > 2 ? Number(words[2]) : 0);
				break;
			case "wait":
				Engine.Run(Number(words[1]));
				break;
			case "hit":
				Engine.Hit(Find(words[1]), Find(rest));
				break;
			case "enter":
				Engine.Enter(Find(words[1]), Find(rest));
				break;
			case "send":
				Find(words[1]).Send(rest, null);
				Engine.Frame();
				break;
			case "show":
				GameObject g = Find(line.Trim().Substring(5));
				Console.WriteLine($"{g.name}: {(g.activeInHierarchy ? "active" : "inactive")}, position {g.transform.position}, rotation {g.transform.rotation.eulerAngles}");
				break;
			default:
				throw new FormatException("unknown command " + words[0]);
		}
		Print();
	}
	catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
	{
		Console.WriteLine("error: " + e.Message);
	}
}

static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

static GameObject Find(string nameOrTag) => Engine.Find(nameOrTag) ?? throw new ArgumentException("no object " + nameOrTag);

static void Print()
{
	foreach (Drawn d in Engine.Drawn)
		Console.WriteLine(d);
}
