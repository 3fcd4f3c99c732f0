/*
 * Shows a three-second loading bar whose x scale is elapsed/3 (1.5 s gives 0.5). Once three
 * seconds pass, it hides this canvas and shows the other canvas, the character and the event
 * system.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

	float loadingTimer = 0f;
	bool loadingDone = false;
	public GameObject loadingBar;
	public GameObject parentcanvas;
	public GameObject otherCanvas;
	public GameObject character;
	public GameObject EventsS;

    // Use this for initialization
    void Start () {
	
	}
	public void switchMenus () {
		parentcanvas.SetActive (false);
		otherCanvas.SetActive (true);
		character.SetActive (true);
		EventsS.SetActive (true);
	
	}

	
	// Update is called once per frame
	void Update () {
		if (loadingTimer < 3f) {
			loadingTimer += Time.deltaTime;
			Vector3 scale = new Vector3 ((loadingTimer / 3f), 0.125f, 1);
			loadingBar.transform.localScale = scale;
		} else {
			// The timer stops growing here, so switchMenus runs again on every later frame.
			switchMenus ();
		}    
	}
}
