// A stand-in for the Unity engine's services (Input, Physics, Time, Debug, PlayerPrefs,
// Application, AddComponentMenu, WaitForSeconds): only what the game's scripts call, not a
// rebuild of Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>The host sets mousePosition and touchCount, and presses buttons through Engine.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static int touchCount;
		internal static List<int> down = new List<int>(), up = new List<int>();
		internal static List<int> nextDown = new List<int>(), nextUp = new List<int>();

		public static bool GetMouseButtonDown(int button) { return down.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return up.Contains(button); }
	}

	public static class Physics
	{
		/// <summary>The colliders on active scene objects of a layer in the mask whose spheres meet this one.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			return Object.FindObjectsOfType<Collider>()
				.Where(c => (layerMask & (1 << c.gameObject.layer)) != 0
					&& Vector3.Distance(position, c.transform.position) <= radius + c.radius)
				.ToArray();
		}
	}

	/// <summary>Scaled time, which the engine moves on each frame.</summary>
	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get { return (float)Engine.clock; } }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void LogWarning(object message) { Console.Error.WriteLine(message); }
	}

	/// <summary>Kept in a text file in the working directory, so values last from one run to the next.</summary>
	public static class PlayerPrefs
	{
		internal const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = !File.Exists(file) ? new Dictionary<string, int>() : File.ReadAllLines(file)
						.Select(line => line.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]));
				return values;
			}
		}

		internal static void Forget() { values = null; }

		/// <summary>0 when the key is absent.</summary>
		public static int GetInt(string key)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void Save() { File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value)); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static bool isPlaying { get; internal set; } = true;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			if (index >= 0 && index < Engine.scenes.Length) Engine.levelToLoad = Engine.scenes[index];
			else Debug.LogWarning("Level " + index + " is not in the build");
		}

		public static void LoadLevel(string name)
		{
			if (Engine.scenes.Contains(name)) Engine.levelToLoad = name;
			else Debug.LogWarning("Level '" + name + "' is not in the build");
		}

		public static void Quit() { isPlaying = false; }
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	/// <summary>Yielded by a coroutine: it resumes after that many seconds of scaled time.</summary>
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
