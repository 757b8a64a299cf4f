// Stand-in for the Unity engine, which is not on these machines and is not rebuilt: only what the
// game's scripts call, enough for them to run as a plain .NET program.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public bool activeSelf { get; private set; } = true;
		private readonly List<Component> components = new List<Component>();

		public GameObject(string name = "") { this.name = name; }

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		// Calls the method of that name, public or not, on each behaviour of this object.
		public void SendMessage(string methodName)
		{
			foreach (var component in components.ToList())
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes)?.Invoke(component, null);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class AudioClip { }

	// Values are kept in memory; Save writes them to PlayerPrefs.txt in the working folder, and the
	// first read loads that file where it exists.
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";
		private static Dictionary<string, int> values;

		private static Dictionary<string, int> Values => values ??= File.Exists(FileName)
			? File.ReadLines(FileName).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) { return Values.TryGetValue(key, out var value) ? value : 0; }

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void Save() { File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value)); }
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Input
	{
		// There is no input device here, so no button is ever down.
		public static bool GetButtonDown(string buttonName) { return false; }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";

		// Whoever plays the engine's part builds the scene of this index after the frame.
		public static void LoadLevel(int index) { loadedLevel = index; }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
}

namespace UnityEngine.UI { }

// The UnityScript and Boo runtimes' namespaces, empty: the charGen_* files only name them.
namespace Boo.Lang { }
namespace UnityScript.Lang { }
