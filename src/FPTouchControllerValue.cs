using UnityEngine;

/// <summary>
/// Holds the values that FPTouchController writes every Update, for FPTController, FPTMouseLook
/// and FPTHeadBob to read.
/// </summary>
public class FPTouchControllerValue : MonoBehaviour
{
public static Vector2 Joystick;
public static Vector2 Rotation;

	public void SetJoystickValue(Vector2 value)
	{
		Joystick=value;
	}

	public void SetRotationValue(Vector2 value)
	{
		Rotation=value;
	}
}
