using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The switchboard between the on-screen buttons, which tell it what happens to a key in a frame,
/// and the scripts that ask for it. A value set in a frame is seen by the scripts that run after
/// the setter in that frame and is gone the next frame.
/// </summary>
public static class bTouch
{
/// <summary>
/// A touch down this many seconds or less after the key's previous touch down is a double touch.
/// </summary>
public static float DoubleTouchTime = 0.3f;

	class KeyState
	{
	public int TouchFrame = -2;
	public int DownFrame = -1;
	public float DownTime;
	public float LastDownTime = float.NegativeInfinity;
	public int DoubleFrame = -1;
	public int StateFrame = -2;
	public float StateDownTime;
	public int UpFrame = -1;
	public int UpStateFrame = -1;
	public bool UpStateOnButton;
	public int UpState2Frame = -1;
	// The state press has ended, by release or by leaving, and the key is not yet released.
	public bool StateEnded;
	}

private static Dictionary<string,KeyState> Keys = new Dictionary<string,KeyState>();
private static Dictionary<string,string[]> Axes = new Dictionary<string,string[]>();

	static KeyState Get(string key)
	{
		KeyState k;
		if (!Keys.TryGetValue(key, out k))
		{
			k = new KeyState();
			Keys[key] = k;
		}
		return k;
	}

	// Setters, called by the buttons--------
	public static void SetTouch(string key)
	{
		KeyState k = Get(key);
		// Held in neither this frame nor the one before: this frame is the touch down.
		if (k.TouchFrame < Time.frameCount - 1)
		{
			k.DownFrame = Time.frameCount;
			k.DownTime = Time.time;
			if (Time.time - k.LastDownTime <= DoubleTouchTime) k.DoubleFrame = Time.frameCount;
			k.LastDownTime = Time.time;
		}
		k.TouchFrame = Time.frameCount;
	}

	public static void SetTouchState(string key)
	{
		KeyState k = Get(key);
		if (k.StateFrame < Time.frameCount - 1) k.StateDownTime = Time.time;
		k.StateFrame = Time.frameCount;
	}

	public static void SetTouchUp(string key)
	{
		KeyState k = Get(key);
		k.UpFrame = Time.frameCount;
		k.StateEnded = false;
	}

	/// <summary>
	/// The state press ends: onButton is true when released on the button, false when the finger
	/// left it. The second kind is reported every frame until release, GetTouchUpState2 only once.
	/// </summary>
	public static void SetTouchUpState(string key, bool onButton)
	{
		KeyState k = Get(key);
		if (!k.StateEnded)
		{
			k.StateEnded = true;
			k.UpState2Frame = Time.frameCount;
		}
		k.UpStateFrame = Time.frameCount;
		k.UpStateOnButton = onButton;
	}

	public static void SetAxis(string negativeKey, string positiveKey, string axis)
	{
		Axes[axis] = new string[] {negativeKey, positiveKey};
	}

	// Queries--------
	public static bool GetTouch(string key)
	{
		return Get(key).TouchFrame == Time.frameCount;
	}

	public static bool GetTouchDown(string key)
	{
		return Get(key).DownFrame == Time.frameCount;
	}

	public static float GetHoldTime(string key)
	{
		return GetTouch(key) ? Time.time - Get(key).DownTime : 0;
	}

	public static bool GetDoubleTouch(string key)
	{
		return Get(key).DoubleFrame == Time.frameCount;
	}

	public static bool GetTouchState(string key)
	{
		return Get(key).StateFrame == Time.frameCount;
	}

	public static float GetHoldTimeState(string key)
	{
		return GetTouchState(key) ? Time.time - Get(key).StateDownTime : 0;
	}

	public static bool GetTouchUp(string key)
	{
		return Get(key).UpFrame == Time.frameCount;
	}

	public static bool GetTouchUpState(string key)
	{
		return Get(key).UpStateFrame == Time.frameCount && Get(key).UpStateOnButton;
	}

	public static bool GetTouchUpState2(string key)
	{
		return Get(key).UpState2Frame == Time.frameCount;
	}

	/// <summary>
	/// 1 while the positive key is held, -1 while the negative one is, 0 for both or neither.
	/// </summary>
	public static float GetAxis(string axis)
	{
		string[] k;
		if (!Axes.TryGetValue(axis, out k)) return 0;
		return (GetTouch(k[1]) ? 1 : 0) - (GetTouch(k[0]) ? 1 : 0);
	}

	public static float GetAxisState(string axis)
	{
		string[] k;
		if (!Axes.TryGetValue(axis, out k)) return 0;
		return (GetTouchState(k[1]) ? 1 : 0) - (GetTouchState(k[0]) ? 1 : 0);
	}
}
