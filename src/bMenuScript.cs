/*
 * Shows a random example call built from Functions and Keys, refreshed every 2 to 3 seconds, and
 * offers buttons that load the two example scenes.
 */
using UnityEngine;

public class bMenuScript : MonoBehaviour 
{
public GUIText Text;
public string[] Keys;
public string[] Functions;
private float savetime;
private float random;

	void Update () 
	{
		// savetime and random both start at 0, so the first frame refreshes the text; each refresh
		// then picks a new delay between 2 and 3 seconds.
		if (savetime + random < Time.time)
		{
			Text.text = "Example: \n" + Functions[Random.Range(0, Functions.Length)] + "(" + Keys[Random.Range(0, Keys.Length)] + ")";
			savetime = Time.time;
			random = Random.Range(2f,3f);
		}
	}

	void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width / 1.5f, Screen.height / 2.5f, 120, 40), "Example Buttons"))
		{
			Application.LoadLevel("ExampleGUITexture");
		}
		
		if (GUI.Button(new Rect(Screen.width / 1.5f, Screen.height / 1.5f, 120, 40), "Example Axes"))
		{
			Application.LoadLevel("Example2");
		}
	}
}
