// A fresh launch of the game on the example's scenes, and what a player does and sees.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The game and the engine stand-in keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	static StringWriter log = new StringWriter();

	// Every static field of the game's scripts with its first value, read before any test plays.
	static readonly Dictionary<FieldInfo, object> firstValues = typeof(GamePlayer).Assembly.GetTypes()
		.Where(t => !t.ContainsGenericParameters && !t.IsDefined(typeof(CompilerGeneratedAttribute)))
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.ToDictionary(f => f, f => f.GetValue(null));

	/// <summary>
	/// A new start of the game at the given level: the stand-ins' reset, and every static of the
	/// game's scripts back to its first value (the singletons GamePlayer, GameManager and
	/// BgSoundController among them). A relaunch keeps the PlayerPrefs of the launch before.
	/// </summary>
	public static void Launch(int level, bool boughtNothing = false, bool relaunch = false)
	{
		Host.Reset(relaunch);
		foreach (KeyValuePair<FieldInfo, object> field in firstValues) {
			field.Key.SetValue(null, field.Value);
		}
		Scenes.Register();
		log = new StringWriter();
		Console.SetOut(log);
		if (boughtNothing) {
			Scenes.BoughtNothing();
		}
		Application.LoadLevel(level);
		Host.Run(Host.FrameSeconds);
	}

	/// <summary>
	/// From the main menu, with the first character, to the dress-up.
	/// </summary>
	public static void ToDressUp(bool boughtNothing = false)
	{
		Launch(0, boughtNothing);
		JobTests.Go("playbtn", 1);
		JobTests.Go("girl1Btn", 2);
		JobTests.Go("dressUpBtn", 5);
	}

	public static void Tap(string name)
	{
		Assert.True(GameObject.Find(name).GetComponent<tk2dButton>().Tap(), name + " takes the tap");
	}

	public static void Wait(float seconds) { Host.Run(seconds); }

	public static GameObject Find(string name) { return Host.FindAll(name).First(); }

	public static bool Active(string name) { return Find(name).activeInHierarchy; }

	public static bool Enabled(string name) { return Find(name).GetComponent<tk2dButton>().enabled; }

	public static tk2dSprite Sprite(string name) { return Find(name).GetComponent<tk2dSprite>(); }

	public static string Text(string name) { return Find(name).GetComponent<tk2dTextMesh>().text; }

	public static T Component<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

	public static string Log { get { return log.ToString(); } }

	public static int Count(string start) { return Log.Split('\n').Count(l => l.StartsWith(start)); }
}
