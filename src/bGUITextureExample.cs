/*
 * Draws a Menu button that loads the Menu scene and a toggle that pushes state mode to every
 * linked button script, with the toggle's label following the mode.
 */
using UnityEngine;

public class bGUITextureExample : MonoBehaviour 
{
public bTouchButtonGUITextureExample[] ExampleScripts;
public bTouchButtonGUITexture[] Scripts;
private bool stateMode;
private string text = "State Mode: Off";
void OnGUI()
	{
		if (GUI.Button(new Rect(10, 10, 70, 30), "Menu"))
		{
			Application.LoadLevel("Menu");
		}
		
		if (GUI.Button(new Rect(10, 50, 150, 30),text))
		{
			stateMode = !stateMode;
			UpdateScripts(stateMode);
			
			if (stateMode == true)
			text = "State Mode: On";
			 else text = "State Mode: Off";
		}
	}
	
void UpdateScripts(bool stateMode)
	{
		// Both arrays are read with the same index, so Scripts needs at least as many entries as
		// ExampleScripts.
		for (int i = 0; i < ExampleScripts.Length; i++)
		{
			ExampleScripts[i].StateMode = stateMode;
			Scripts[i].PressedColorOnlyInState = stateMode;
		}
	}
}
