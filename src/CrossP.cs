/*
 * Opens the game's store listing and records a custom analytics event for the click.
 */
using UnityEngine;

public class CrossP : MonoBehaviour
{
	public void loadApp() {
		Application.OpenURL ("market://details?id=com.example.simplecraft");
		UnityEngine.Analytics.Analytics.CustomEvent("CrossP");
	}
}
