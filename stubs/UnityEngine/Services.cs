// Stand-in for Unity 4's UnityEngine (not the engine): time, screen, scene loading, saved
// preferences, the log and the script attributes.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Application
	{
		/// <summary>
		/// The scene asked for, loaded at the end of the frame; -1 when none.
		/// </summary>
		internal static int pendingLevel = -1;

		public static int loadedLevel { get; internal set; }
		public static bool quitRequested { get; internal set; }

		public static void LoadLevel(int index)
		{
			pendingLevel = index;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	/// <summary>
	/// Kept in memory; Save writes the values to the file the host names in filePath, and naming the
	/// file reads back what was saved there.
	/// </summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		private static string path;

		public static string filePath
		{
			get { return path; }
			set
			{
				path = value;
				ints.Clear();
				if (path != null && File.Exists(path))
				{
					foreach (string line in File.ReadAllLines(path))
					{
						string[] kv = line.Split('=');
						ints[kv[0]] = int.Parse(kv[1]);
					}
				}
			}
		}

		public static bool HasKey(string key)
		{
			return ints.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void Save()
		{
			if (path != null)
			{
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, int> kv in ints)
				{
					lines.Add(kv.Key + "=" + kv.Value);
				}
				File.WriteAllLines(path, lines);
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("log: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("error: " + message);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}
}
