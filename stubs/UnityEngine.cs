// Stand-in for the Unity engine (a host, not rebuilt): only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// Runs the method on a new thread after the delay, unlike Unity, which calls it on the
			// main thread.
			new Thread(() => { Thread.Sleep(TimeSpan.FromSeconds(time)); method.Invoke(this, null); }).Start();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = string.Empty;

		public static void LoadLevel(int level)
		{
			Debug.Log("Reloading level " + level);
		}
	}
}
