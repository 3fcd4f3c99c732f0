/*
 * Turns on the CharacterController the first frame a 50-unit raycast along the object's local down
 * direction hits a collider, then stops checking.
 */
using UnityEngine;
using UnityEngine.UI;

public class KinDrop : MonoBehaviour
{	
	bool Loaded = false;
	public GameObject loadingPanel;
	public GameObject settingsPanel;

	// Update is called once per frame
	void Update () {
		if (!Loaded) {
			Vector3 targetDir = transform.TransformDirection (Vector3.down);
			if (Physics.Raycast (transform.position, targetDir, 50f)) {
				GetComponent<CharacterController> ().enabled = true;
				Loaded = true;
			}
		}

	}
	
}
