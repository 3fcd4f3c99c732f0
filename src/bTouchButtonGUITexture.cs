/*
 * Turns a GUITexture into a touch button that reports to bTouch under Key. Each frame it can fade
 * the texture color, then it reads either the mouse, when SimulateTouch is set, or the touch list.
 * A press counts only if it starts on the texture, and the finger that started it is stored in ID.
 * Plain touch events are sent for the whole press. State events are sent only while the pointer
 * has not left the texture.
 */
using UnityEngine;

[AddComponentMenu("bTouch Manager/GUITexture Button")]
public class bTouchButtonGUITexture : MonoBehaviour
{
// Handle
public string Key;
public bool SimulateTouch;

// Color
public bool ButtonColor;
public bool PressedColorOnlyInState = true;
public Color PressedColor = new Color(0.5f,0.5f,0.5f,0.25f);
public float DurationColor = 0.2f;

// Privates
private Color DefaultColor;
private GUITexture guitexture;
/// <summary>
/// Stays true only while the current press has never left the texture; once it is false, no state
/// events are sent until the next press.
/// </summary>
private bool isPressState;
private bool PressingColor;
/// <summary>
/// Id of the finger that owns the current press, or -1 when there is none; mouse input uses 1.
/// </summary>
private int ID = -1;

	void Start()
	{
		guitexture = GetComponent<GUITexture>();
		if (ButtonColor)
		{
		DefaultColor = guitexture.color;
		}
	}
	
	void Update()
	{
		if (ButtonColor)
		{
		AnimationColor();
		}
		
		if (SimulateTouch) InputMouse();
		else InputTouch();
		
	}
	
void AnimationColor()
	{
		if (PressingColor)
		{
		// The factor is Time.deltaTime*100*DurationColor, so at 60 fps and 0.2 each frame covers
		// about a third of the gap to the target.
		guitexture.color = Color.Lerp(guitexture.color,PressedColor,Time.deltaTime*100*DurationColor);
		}else if (guitexture.color != DefaultColor)
		{
		guitexture.color = Color.Lerp(guitexture.color,DefaultColor,Time.deltaTime*100*DurationColor);
		}
	}

void InputMouse()
	{
		// A press starts only when the button goes down over the texture.
		if (UnityEngine.Input.GetMouseButtonDown(0) && guitexture.HitTest(UnityEngine.Input.mousePosition))
		{
			ID = 1;
			
			// ButtonColor
			PressingColor = true;
			
			isPressState = true;
		}
		
		// Any left-button release ends the press, but only a press that began here sends touch-up.
		if (UnityEngine.Input.GetMouseButtonUp(0))
		{
			if (ID == 1)
			{
				// Pressed
				if (guitexture.HitTest(UnityEngine.Input.mousePosition))
				{
				// A release over the texture after an unbroken press also sends the state
				// touch-up; the plain touch-up is sent either way.
				if (isPressState) bTouch.SetTouchUpState(Key,true);
				bTouch.SetTouchUp(Key);
				}
				// Out Touch By UpTouch
				else
				{
				bTouch.SetTouchUp(Key);
				}
			}
			// ButtonColor
			PressingColor = false;
			
			isPressState = false;
			
			ID = -1;
		}
		
		// During a press that began here, the plain touch is sent every frame, whether or not the
		// pointer is inside.
		if (UnityEngine.Input.GetMouseButton(0) && ID == 1)
		{
			// Touching
			if (guitexture.HitTest(UnityEngine.Input.mousePosition))
			{
				if (isPressState) bTouch.SetTouchState(Key);
				bTouch.SetTouch(Key);
			}
			// Out Touch
			else
			{
				bTouch.SetTouch(Key);
				// Outside the texture, SetTouchUpState is called with false, and state events stop
				// for the rest of this press; the pressed color is dropped only if
				// PressedColorOnlyInState is set.
				bTouch.SetTouchUpState(Key,false);
				
				isPressState = false;
				
				// ButtonColor
				if (PressedColorOnlyInState == true) PressingColor = false;
			}
		}
	}

/// <summary>
/// Works like InputMouse but per finger. Moves and releases by fingers other than ID are ignored,
/// and any new touch that begins on the texture takes over ID.
/// </summary>
void InputTouch()
	{
		foreach (Touch touch in UnityEngine.Input.touches)
		{
			switch(touch.phase)
			{
				case TouchPhase.Began:
					if (guitexture.HitTest( touch.position))
					{
						ID = touch.fingerId;
		
						// ButtonColor
						PressingColor = true;	
					
						isPressState = true;
					}
					break;
			
				case TouchPhase.Stationary:
				case TouchPhase.Moved:
					
					if ( touch.fingerId == ID)
					{
						// Touching
						if (guitexture.HitTest( touch.position ))
						{
							if (isPressState) bTouch.SetTouchState(Key);
							bTouch.SetTouch(Key);
						}
						// Out Touch
						else 
						{
							bTouch.SetTouch(Key);
							bTouch.SetTouchUpState(Key,false);
							
							isPressState = false;
							
							// ButtonColor
							if (PressedColorOnlyInState == true) PressingColor = false;
						}
					}
					break;
			
				case TouchPhase.Ended:
				// Canceled is handled like Ended, so an interrupted touch still sends touch-up and
				// resets the button.
				case TouchPhase.Canceled:
			
					// Touch End by Pressed also Touch Out
					if (touch.fingerId == ID)
					{
						// Pressed
						if (guitexture.HitTest( touch.position ))
						{
						if (isPressState) bTouch.SetTouchUpState(Key,true);
						bTouch.SetTouchUp(Key);
						}
						// Out Touch By UpTouch
						else 
						{
						bTouch.SetTouchUp(Key);
						}
						// ButtonColor
						PressingColor = false;	
						
						isPressState = false;
						
						ID = -1;
					}
			
					break;
			}
		}
	}
}
