/*
 * Jetpack unlock button. If a rewarded video is ready, it opens a panel offering one, and the
 * jetpack is enabled only when that video finishes. If no video is ready, the jetpack is enabled
 * at once. Enabling shows the jetpack object and hides this button and the panel.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class JetpackUI : MonoBehaviour
{
	public GameObject jetPack;
	public GameObject thisButton;
	public GameObject jetpackPanel;
	
	public void jetPackButton()
	{
		if (Advertisement.IsReady("rewardedVideo")) {
			jetpackPanel.SetActive (true);
		} else {
			enableJET ();

		}
		

	}
	public void closeMenu() {
		jetpackPanel.SetActive (false);
	}
	void enableJET() {
		jetPack.SetActive(true);
		thisButton.SetActive(false);
		jetpackPanel.SetActive(false);
	}
	public void watchVideo(){

		if(Advertisement.IsReady("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options); }

		}
	
		private void HandleShowResult(ShowResult result)
		{
			switch (result)
			{
			// Only a finished video grants the jetpack. A skip or failure just logs and leaves the
			// panel open.
			case ShowResult.Finished:
			{
					enableJET();
				Debug.Log("The ad was successfully shown.");
				break;
			}
			case ShowResult.Skipped:
				Debug.Log("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				Debug.LogError("The ad failed to be shown.");
				break;
			}
		}
	
}
