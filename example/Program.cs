// The start: plays the engine's part for one scene and prints what a player would see, one line a step.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		// No arguments switch on the empty string, which no case matches, so the run ends with the
		// usage line and exit code 2.
		switch (args.Length > 0 ? args[0] : "")
		{
			// The guard sends "level" without both a mode and a league to the usage line; anything
			// after the league is met in order.
			case "level" when args.Length >= 3:
				Level(args[1], args[2], args.Skip(3));
				return 0;
			case "customise":
				Customise(args.Skip(1));
				return 0;
			case "zombies":
				// Only the first argument after "zombies" other than "pause" is parsed, since
				// FirstOrDefault stops the lazy Select there; a non-number there throws
				// FormatException, and none at all gives 0 shots.
				Zombies(args.Skip(1).Where(a => a != "pause").Select(int.Parse).FirstOrDefault(), args.Contains("pause"));
				return 0;
			case "frame":
				Frame(args.Skip(1));
				return 0;
		}
		Console.WriteLine("usage: level MODE LEAGUE [THING ...] | customise [VIEW ...] | zombies [SHOTS] [pause] | frame KEY=VALUE ...");
		return 2;
	}

	static void Level(string mode, string league, IEnumerable<string> things)
	{
		LevelScene scene = LevelScene.Build(mode, league);
		scene.RunUntilFired();
		Console.WriteLine("ball fired: " + scene.Line());
		foreach (string thing in things)
		{
			if (thing == "space")
			{
				// Space meets nothing: the key is pressed, one frame runs, and the name of the
				// level loaded by then is printed.
				Engine.PressKey("space");
				Engine.RunFrame();
				Console.WriteLine("space: loaded " + Application.loadedLevelName);
				continue;
			}
			// Find matches by name prefix, so "post" meets whichever post comes first; a prefix
			// matching nothing is reported and skipped.
			GameObject met = LevelScene.Find(thing);
			if (met == null)
			{
				Console.WriteLine(thing + ": nothing of that name in the scene");
				continue;
			}
			scene.Meet(met);
			Console.WriteLine(met.name + ": " + scene.Line());
			scene.RunUntilGoOver();
			Console.WriteLine("go over: " + scene.Line());
			scene.RunUntilFired();
			// RunUntilFired also stops when the game ends, so this line tells a game over apart
			// from the next ball being fired.
			Console.WriteLine((mainControl.gameState == "endGame" ? "game over: " : "ball fired: ") + scene.Line());
		}
	}

	static void Customise(IEnumerable<string> views)
	{
		CustomisationScene scene = CustomisationScene.Build();
		Engine.RunFrames(60);
		Console.WriteLine(scene.Line());
		foreach (string view in views)
		{
			if (view == "next")
			{
				// "next" loads the menu's level and ends the run, so any views after it are never
				// shown.
				scene.menu.loadLevel(scene.menu.levelToLoad);
				Console.WriteLine("loaded " + Application.loadedLevelName);
				return;
			}
			scene.menu.setFocus(view);
			Engine.RunFrames(60);
			Console.WriteLine(scene.Line());
		}
	}

	static void Zombies(int shots, bool paused)
	{
		ZombieScene scene = ZombieScene.Build();
		scene.pause.isPaused = paused;
		Engine.RunFrames(100);
		Console.WriteLine("wave: " + ZombieScene.Line());
		for (int i = 1; i <= shots; i++)
		{
			scene.Shoot();
			Console.WriteLine("shot " + i + ": " + ZombieScene.Line());
		}
	}

	static void Frame(IEnumerable<string> pairs)
	{
		// Each pair splits at its first '=' only, so "a=b=c" maps a to "b=c", and a pair with no
		// '=' maps its key to null.
		Dictionary<string, object> frameData = pairs.Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => (object)p.ElementAtOrDefault(1));
		try
		{
			// Only a FormatException raised here is printed as an error line.
			TSourceSize size = new TSourceSize(frameData);
			Console.WriteLine("w " + size.w + " h " + size.h);
		}
		catch (FormatException e)
		{
			Console.WriteLine("error: " + e.Message);
		}
	}
}
