/*
 * Touching Floor puts the player back at (0, 5, 0) and tries an interstitial with a 30-second
 * threshold. Any other trigger loads Main.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Parkour : MonoBehaviour
{
	Vector3 startPos = new Vector3(0, 5, 0);
	void OnTriggerEnter(Collider other)
	{
		if (other.transform.name == "Floor") {
			transform.position = startPos;
			GameObject.Find("Ads").GetComponent<Ads>().ShowInterstitial(30f);
		} else {
			SceneManager.LoadScene ("Main");

		}
	}
}
