using UnityEngine;



public class RateUs : MonoBehaviour {



	// packge id from the market url for android
	public string androidAppUrl = "market://details?id=com.zalrevia.desertcraftexploration";


	/// <summary>
	/// Builds and shows the rating popup every time this component starts. The listeners only log.
	/// </summary>
	void Start()
	{
		// create the popup
		MNRateUsPopup rateus = new MNRateUsPopup("Rate Us!", "Rating this app helps us add new features and make the game better! Please give us a rating!", "Rate Us", "No, Thanks", "Later");

		// Uses androidAppUrl, and a value set in the Inspector overrides the default.
		rateus.SetAndroidAppUrl(androidAppUrl);
		// adds a listener for decline
		rateus.AddDeclineListener( delegate() {
			Debug.Log("rate us declined");
		});

		// add a listener for remind me later
		rateus.AddRemindListener( delegate() {
			Debug.Log("remind me later");
		});

		// add a listener for rate now
		rateus.AddRateUsListener( delegate() {
			Debug.Log("rate us!!!");
		});

		// add a listener for dismiss

		rateus.AddDismissListener( delegate() {
			Debug.Log("rate us dialog dismissed :(");
		});



		// show the popup
		rateus.Show();
	}


}
