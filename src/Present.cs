/*
 * Timed reward. A 15-second countdown makes the present clickable, and each click unlocks the next
 * block by setting its "<id>lock" PlayerPrefs key to 1, with BlocksClaimed counting the claims.
 * Block ids run from 22 to 48, so after 27 claims the present is hidden. Each claim shows a popup
 * whose Ok and dismiss paths both try an interstitial.
 */
using UnityEngine;
using UnityEngine.UI;

public class Present : MonoBehaviour {
	bool presentready;
	float countdown = 15f;
	public GameObject countDown;
	public GameObject present;
	public GameObject inventory;

	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("BlocksClaimed")) {
			PlayerPrefs.SetInt ("BlocksClaimed", 0);
		}
	
	}
	public void clickPresent()
	{
		if (presentready) {
			inventory.SetActive (true);
			Debug.Log ((PlayerPrefs.GetInt("BlocksClaimed")+22).ToString()+"lock");
			// With BlocksClaimed at 3, this sets "25lock", unlocking block 25.
			PlayerPrefs.SetInt ((PlayerPrefs.GetInt("BlocksClaimed")+22).ToString()+"lock", 1);
			// Hides the lock icon of each unlocked block from the new one up to 48. The counter is
			// raised only after this loop.
			for (int i = 22+PlayerPrefs.GetInt("BlocksClaimed"); i < 49; i++) {
				if (PlayerPrefs.GetInt (i.ToString () + "lock") == 1) {
					GameObject.Find (i.ToString () + "lock").SetActive (false);
				}
			}
			PlayerPrefs.SetInt ("BlocksClaimed", (PlayerPrefs.GetInt ("BlocksClaimed") + 1));
			presentready = false;

			if (PlayerPrefs.GetInt ("BlocksClaimed") >= 27) {
				GameObject.Find ("Present").SetActive (false);
			} else {
				countDown.SetActive (true);
				countdown = 15f;
			}

			MNPopup popup = new MNPopup ("New Block", "You have unlocked a new block!");
			popup.AddAction ("Ok", delegate() {
				GameObject.Find ("Ads").GetComponent<Ads> ().ShowInterstitial (15f);
			});

			popup.AddDismissListener( delegate() {
				GameObject.Find ("Ads").GetComponent<Ads> ().ShowInterstitial (15f);

			});

			popup.Show();




		}
	}
	// Update is called once per frame
	void Update () {
		// While time remains, the label shows the rounded seconds left. After that, presentready
		// is set on every frame until a click clears it and restarts the countdown.
		if (countdown > 0) {
			countdown -= Time.deltaTime;
			countDown.GetComponent<Text> ().text = Mathf.RoundToInt (countdown).ToString ();

		} else {
			countDown.SetActive (false);
			presentready = true;
			if (PlayerPrefs.GetInt ("BlocksClaimed") >= 27) {
				GameObject.Find ("Present").SetActive (false);
			}
		}


	}
}
