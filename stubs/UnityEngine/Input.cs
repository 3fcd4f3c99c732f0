// Stands in for the Unity engine: the device's touches, sensors and screen, as the start sets them each frame.
namespace UnityEngine
{
	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended, Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public class Gyroscope
	{
		public bool enabled;

		public Vector3 rotationRate { get; internal set; }
	}

	public static class Input
	{
		static Touch[] current = new Touch[0];
		static bool mouseHeld, mouseDown, mouseUp;

		public static Vector3 mousePosition { get; private set; }
		public static Vector3 acceleration { get; internal set; }
		public static Gyroscope gyro { get; } = new Gyroscope();

		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static int touchCount { get { return current.Length; } }

		public static Touch GetTouch(int index)
		{
			return current[index];
		}

		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		// The frame's touches; finger 0 also drives mouse button 0, as on a touch device.
		internal static void SetTouches(Touch[] frameTouches)
		{
			current = frameTouches;
			mouseHeld = mouseDown = mouseUp = false;
			foreach (Touch touch in frameTouches)
			{
				if (touch.fingerId == 0)
				{
					mousePosition = touch.position;
					mouseDown = touch.phase == TouchPhase.Began;
					mouseUp = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
					mouseHeld = !mouseUp;
				}
			}
		}
	}

	public static class SystemInfo
	{
		public static bool supportsGyroscope { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		// The device does not report it.
		public static float dpi { get { return 0; } }
	}
}
