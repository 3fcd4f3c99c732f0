// Stands in for the Unity engine: the player loop, the frame clock and scene loading.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class PlayerLoop
	{
		internal static List<GameObject> objects = new List<GameObject>();

		// One frame: the clock advances, behaviours not yet started get Start, then all get Update,
		// then OnGUI, each in the order their objects were made; a scene load takes effect last.
		internal static void RunFrame()
		{
			Time.frameCount++;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started)
				{
					Send(b, "Update");
				}
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started)
				{
					Send(b, "OnGUI");
				}
			}
			SceneManagement.SceneManager.LoadPending();
		}

		// Enabled behaviours of active objects, each checked as it is reached.
		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject o in objects.ToArray())
			{
				foreach (Component c in o.components.ToArray())
				{
					if (c is MonoBehaviour b && b.enabled && o.activeInHierarchy)
					{
						yield return b;
					}
				}
			}
		}

		// A message is found by name, private ones too; what it throws is logged, as Unity does.
		internal static void Send(Component target, string message, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The start registers a builder for each scene name.
		internal static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static string pending;

		// Takes effect at the end of the frame, as in Unity.
		public static void LoadScene(string sceneName)
		{
			pending = sceneName;
		}

		internal static void LoadPending()
		{
			if (pending != null)
			{
				Load(pending);
			}
		}

		internal static void Load(string sceneName)
		{
			pending = null;
			if (!builders.ContainsKey(sceneName))
			{
				Debug.LogError("Scene '" + sceneName + "' is not in the build.");
				return;
			}
			Debug.Log("Loading scene " + sceneName);
			PlayerLoop.objects.Clear();
			builders[sceneName]();
		}
	}
}
