// Stands in for the Unity engine: the application, its saved preferences, resources and log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor, WindowsEditor, Android
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static string persistentDataPath { get; internal set; } = Path.GetFullPath("saves");

		// There is no browser: the link is written to the console.
		public static void OpenURL(string url)
		{
			Debug.Log("Open URL " + url);
		}

		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}
	}

	// Kept in a file under Application.persistentDataPath, written at each change.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, int> Prefs
		{
			get
			{
				if (loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					prefs = new Dictionary<string, int>();
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int split = line.LastIndexOf('=');
							prefs[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
						}
					}
				}
				return prefs;
			}
		}

		public static bool HasKey(string key)
		{
			return Prefs.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			return Prefs.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Prefs[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Resources
	{
		// Placeholder assets under Resources/ beside the program; an animator controller is a .controller file.
		public static Object Load(string path)
		{
			if (File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".controller")))
			{
				return new RuntimeAnimatorController { name = path };
			}
			return null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}
}
