/*
 * Sways this transform's local position along sine waves and scales the sway by how far the touch
 * joystick is pushed, so the view bobs only while the player moves.
 */
using UnityEngine;

public class FPTHeadBob : MonoBehaviour 
{
public bool headBobEnabled;
public float headBobSpeed = 5.0f;
public Vector2 headBobDistance;

private Vector2 initialLocalPos;
private Transform t;


void Start () 
	{
	t = transform;
	initialLocalPos = t.localPosition;
	}
	
void Update ()
	{
	if (headBobEnabled) 
		{
		// Both stick axes are added and capped at 1; x 0.4 and y 0.8 give 1.2, which becomes 1.
		float magnitude = Mathf.Min(1,Mathf.Abs(FPTouchControllerValue.Joystick.y) + Mathf.Abs(FPTouchControllerValue.Joystick.x));
		
		float x = initialLocalPos.x + headBobDistance.x * Mathf.Sin(Time.time * headBobSpeed + Mathf.PI/2);
		// Blends the rest position and the bobbed position by magnitude: at 0 the view stays at
		// rest, at 1 it fully bobs.
		float newX = initialLocalPos.x * (1 - magnitude) + x * magnitude;
		
		// The vertical wave runs at twice the horizontal rate.
		float y = initialLocalPos.y + headBobDistance.y * Mathf.Sin(Time.time * 2 * headBobSpeed);
		float newY =  initialLocalPos.y * (1 - magnitude) + y * magnitude;
		
		t.localPosition = new Vector3(newX, newY, t.localPosition.z);
		}
	}
}
