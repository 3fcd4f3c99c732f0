/*
 * Moves a cube sideways and spins it from bTouch input. StateMode picks either the state-based
 * queries or the plain ones, and the GUIText shows which call is acting.
 */
using UnityEngine;

public class bMoveCube : MonoBehaviour 
{
public float SpeedRotate;
public bool StateMode;
public GUIText text;

	void Update () 
	{
		if(StateMode == true)
		{
		// Shifts along world X by a tenth of the axis value each frame.
		transform.Translate(bTouch.GetAxisState("Horizontal")/10, 0, 0, Space.World);
			if (bTouch.GetTouchDown("Left")||bTouch.GetTouchDown("Right")) text.text = "bTouch.GetAxisState(Horizontal)";

			if (bTouch.GetTouchState("Rotate"))
			{
			text.text = "bTouch.GetTouchState(Rotate)";
			// While held, this tilts the cube about local X and spins it about world Y at
			// SpeedRotate degrees per second.
			transform.Rotate(Vector3.right * Time.deltaTime * SpeedRotate);
			transform.Rotate(Vector3.up * Time.deltaTime * SpeedRotate, Space.World);
			}
		}
		else
		{
		transform.Translate(bTouch.GetAxis("Horizontal")/10, 0, 0, Space.World);
			if (bTouch.GetTouchDown("Left")||bTouch.GetTouchDown("Right")) text.text = "bTouch.GetAxis(Horizontal)";
			
			if (bTouch.GetTouch("Rotate"))
			{
			text.text = "bTouch.GetTouch(Rotate)";
			transform.Rotate(Vector3.right * Time.deltaTime * SpeedRotate);
			transform.Rotate(Vector3.up * Time.deltaTime * SpeedRotate, Space.World);
			}
		}
		
		// Keeps x between -3.3 and 3.3 after moving; 3.5 becomes 3.3.
		transform.position=new Vector3(Mathf.Clamp(transform.position.x,-3.3f,3.3f),
		transform.position.y,transform.position.z);
	}


void OnGUI()
	{
		if (GUI.Button(new Rect(10, 10, 70, 30), "Menu"))
		{
			Application.LoadLevel("Menu");
		}
		
		// The label shows the current mode, and clicking it flips StateMode, which Update reads on
		// the next frame.
		if (GUI.Button(new Rect(10, 50, 150, 30), "State Mode: "+(StateMode == true ? "On" : "Off")))
		{
			StateMode = !StateMode;
		}
	}
}
