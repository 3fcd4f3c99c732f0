/*
 * Rotates this transform from the touch rotation delta each frame. Yaw is added directly to the
 * current angle, while pitch is summed in a field and clamped between minimumY and maximumY.
 */
using UnityEngine;

public class FPTMouseLook : MonoBehaviour 
{
public enum RotationAxes
	{
	MouseXAndY = 0,
	MouseX = 1,
	MouseY = 2
	}

public RotationAxes axes = RotationAxes.MouseXAndY;
public float minimumX = -360F;
public float maximumX = 360F;
public float minimumY = -60F;
public float maximumY =  60F;

/// <summary>
/// Pitch is kept here and not read back from localEulerAngles, because those wrap to 0–360 and
/// would break the clamp.
/// </summary>
float rotationY = 0F;

	void Update () 
	{
		if (axes == RotationAxes.MouseXAndY)
		{		
		float rotationX = transform.localEulerAngles.y + FPTouchControllerValue.Rotation.x;
		rotationY += FPTouchControllerValue.Rotation.y;
		rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
		// Pitch is negated, so a positive rotation delta gives a negative X angle.
		transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
		}
		else if (axes == RotationAxes.MouseX)
		{
		transform.Rotate(0, FPTouchControllerValue.Rotation.x, 0);
		}
		else
		{
		rotationY += FPTouchControllerValue.Rotation.y;
		rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
		transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
		}
	}

void Start ()
	{
		// Make the rigid body not change rotation
		if (GetComponent<Rigidbody>())
		GetComponent<Rigidbody>().freezeRotation = true;
	}	
}
