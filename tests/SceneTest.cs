using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Puts the scripts' shared state back as it was when the program started; each scene's Build resets the engine.</summary>
public abstract class SceneTest
{
	static readonly Dictionary<FieldInfo, object> initial = typeof(mainControl).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	protected SceneTest() => ResetStatics();

	protected static void ResetStatics()
	{
		foreach (var field in initial) field.Key.SetValue(null, field.Value);
	}

	/// <summary>A new game's level in that mode with its first ball fired.</summary>
	protected static LevelScene Level(string mode, string league = "one")
	{
		ResetStatics();
		LevelScene scene = LevelScene.Build(mode, league);
		scene.RunUntilFired();
		return scene;
	}

	protected static void NextBall(LevelScene scene)
	{
		scene.RunUntilGoOver();
		scene.RunUntilFired();
	}

	protected static int Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;
}
