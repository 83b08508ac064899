using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The game's statics are shared: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, from a fresh process state, and drives it with the
/// example's commands.
/// </summary>
static class Play
{
	public static StringWriter log;
	private static Dictionary<FieldInfo, object> first;

	/// <summary>
	/// The game's statics back at the values they had before the first test, then scene 0 and its first frame.
	/// </summary>
	public static void Menu(string prefsFile = null)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (first == null)
		{
			first = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(CarControl).Assembly.GetTypes())
			{
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (!f.IsLiteral && !f.IsInitOnly)
					{
						first[f] = f.GetValue(null);
					}
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> f in first)
		{
			f.Key.SetValue(null, f.Value);
		}
		log = new StringWriter();
		Console.SetOut(log);
		Commands.Start(prefsFile);
		Run("frames 1");
	}

	/// <summary>
	/// From the menu, with quests open up to lvl, into lvl 1 to 6 through its menu button.
	/// </summary>
	public static void Level(int lvl)
	{
		Menu();
		CarControl.access = lvl;
		Run("tap " + new[] { "MenuQP", "MenuQC", "MenuQD", "MenuQP2", "MenuQC2", "MenuQD2" }[lvl - 1], "frames 1");
	}

	/// <summary>
	/// The level opened and Go tapped: time runs.
	/// </summary>
	public static void Race(int lvl)
	{
		Level(lvl);
		Run("tap Go", "frames 1");
	}

	public static void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Commands.Run(line);
		}
	}

	public static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// What was printed since the last call.
	/// </summary>
	public static string Printed()
	{
		string s = log.ToString();
		log.GetStringBuilder().Clear();
		return s;
	}
}
