// The start: does the host's part of the engine. It builds the scene named by its first argument
// (`demo` starts the bTouch demo at its own Menu), then turns typed lines into touches, sensor
// readings, UI events, popup answers, frames and `show` output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public static class Host
{
	class Finger
	{
		public Vector2 position;
		public Queue<Touch> events = new Queue<Touch>();
	}

	// The fingers on the screen, each with the events still to report.
	static SortedDictionary<int, Finger> fingers = new SortedDictionary<int, Finger>();

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "Main");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	public static void Start(string scene)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		fingers.Clear();
		Input.SetTouches(new Touch[0]);
		MNPopup.Showing = null;
		Scenes.Register(scene == "demo");
		SceneManager.Load(scene == "demo" ? "Menu" : scene);
	}

	public static void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.Length == 0 ? "" : w[0])
			{
				case "":
					return;
				case "frames":
					for (int i = int.Parse(w[1]); i > 0; i--)
					{
						Frame();
					}
					return;
				case "touch":
					AddTouch(int.Parse(w[1]), (TouchPhase)Enum.Parse(typeof(TouchPhase), w[2], true), new Vector2(Number(w[3]), Number(w[4])));
					return;
				case "tilt":
					Input.acceleration = new Vector3(Number(w[1]), Number(w[2]), Number(w[3]));
					return;
				case "gyro":
					SystemInfo.supportsGyroscope = true;
					Input.gyro.rotationRate = new Vector3(Number(w[1]), Number(w[2]), Number(w[3]));
					return;
				case "call":
					Call(w[1], w[2], w.Length > 3 ? w[3] : null);
					return;
				case "press":
					Press(w[1]);
					return;
				case "popup":
					MNPopup.Press(string.Join(" ", w.Skip(1)));
					return;
				case "show":
					Show(w[1]);
					return;
			}
		}
		catch (Exception e)
		{
			// A bad number or a script's fault is one line, and the run goes on.
			Exception cause = e is TargetInvocationException ? e.InnerException : e;
			Debug.LogError(cause.GetType().Name + ": " + cause.Message);
			return;
		}
		Console.WriteLine("Unknown command: " + line);
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void AddTouch(int id, TouchPhase phase, Vector2 position)
	{
		if (!fingers.ContainsKey(id))
		{
			if (phase != TouchPhase.Began)
			{
				Console.WriteLine("Finger " + id + " is not down.");
				return;
			}
			fingers[id] = new Finger();
		}
		fingers[id].events.Enqueue(new Touch { fingerId = id, phase = phase, position = position });
	}

	// One frame of the player loop, with each finger's next event, or Stationary while it is held.
	static void Frame()
	{
		List<Touch> touches = new List<Touch>();
		foreach (KeyValuePair<int, Finger> f in fingers.ToList())
		{
			Finger finger = f.Value;
			Touch touch = finger.events.Count > 0 ? finger.events.Dequeue() : new Touch { fingerId = f.Key, phase = TouchPhase.Stationary, position = finger.position };
			if (touch.phase == TouchPhase.Began)
			{
				finger.position = touch.position;
			}
			touch.deltaPosition = touch.position - finger.position;
			finger.position = touch.position;
			if (touch.phase == TouchPhase.Ended && finger.events.Count == 0)
			{
				fingers.Remove(f.Key);
			}
			touches.Add(touch);
		}
		Input.SetTouches(touches.ToArray());
		PlayerLoop.RunFrame();
	}

	// A UI button's event: the public method of a component of the active object.
	static void Call(string objectName, string method, string arg)
	{
		GameObject o = GameObject.Find(objectName);
		if (o == null)
		{
			Console.WriteLine("No active object " + objectName);
			return;
		}
		foreach (Component c in o.components)
		{
			MethodInfo m = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
			if (m != null)
			{
				Type type = arg == null ? null : m.GetParameters()[0].ParameterType;
				object[] args = arg == null ? new object[0] : new object[] { type.IsEnum ? Enum.Parse(type, arg, true) : Convert.ChangeType(arg, type, CultureInfo.InvariantCulture) };
				m.Invoke(m.IsStatic ? null : c, args);
				return;
			}
		}
		Console.WriteLine(objectName + " has no method " + method);
	}

	// A pointer goes down on the object.
	static void Press(string objectName)
	{
		GameObject o = GameObject.Find(objectName);
		if (o == null)
		{
			Console.WriteLine("No active object " + objectName);
			return;
		}
		foreach (IPointerDownHandler handler in o.components.OfType<IPointerDownHandler>().ToList())
		{
			handler.OnPointerDown(new PointerEventData());
		}
	}

	static void Show(string objectName)
	{
		GameObject o = PlayerLoop.objects.Find(x => x.name == objectName);
		if (o == null)
		{
			Console.WriteLine("No object " + objectName);
			return;
		}
		Transform t = o.transform;
		Console.WriteLine(objectName + ": active " + o.activeSelf + ", position " + t.position + ", rotation " + t.rotation
			+ ", local position " + t.localPosition + ", scale " + t.localScale);
		foreach (Component c in o.components.Where(x => !(x is Transform)))
		{
			List<string> values = new List<string>();
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
			{
				AddValue(values, f.Name, f.GetValue(f.IsStatic ? null : c));
			}
			foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (p.DeclaringType != typeof(Component) && p.DeclaringType != typeof(UnityEngine.Object))
				{
					AddValue(values, p.Name, p.GetValue(c));
				}
			}
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
		}
	}

	// Numbers, flags, texts, vectors, colours, enum names, names of objects and sprites, and a
	// material's texture offset; other values are left out.
	static void AddValue(List<string> values, string name, object value)
	{
		string text = value is float f ? f.ToString("0.###", CultureInfo.InvariantCulture)
			: value is string s ? "\"" + s.Replace("\n", "\\n") + "\""
			: value is Material m ? "offset " + m.mainTextureOffset
			: value is UnityEngine.Object o ? o.name
			: value is bool || value is int || value is ushort || value is Enum || value is Vector2 || value is Vector3 || value is Color ? value.ToString()
			: null;
		if (text != null)
		{
			values.Add(name + " " + text);
		}
	}
}
