/*
 * Shows Unity Ads rewarded videos and Google Mobile Ads interstitials, with a frame-time counter
 * limiting how often an interstitial can appear. Start loads the first interstitial, and each one
 * shown resets the counter and starts loading the next. When no rewarded video is ready,
 * watchVideo and watchVideoAD fall back to an interstitial with a one-second threshold. Other
 * scripts find this component on the object named Ads.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour
{
	bool AdWait;
	public bool adScene;
	/// <summary>
	/// Seconds since this component started or since the last interstitial was shown, added up in
	/// Update.
	/// </summary>
	float AdTime;
	bool firstAd;
	InterstitialAd interstitial;

	// Use this for initialization
	void Start ()
	{
		RequestInterstitial();
	}

	public void watchVideo()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
		else
		{
			ShowInterstitial(1f);
		}
	}
	public void watchVideoAD()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult2 };
			Advertisement.Show("rewardedVideo", options);
		}
		else
		{
			ShowInterstitial(1f);
		}
	}

	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			{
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
	private void HandleShowResult2(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			{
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

	private void RequestInterstitial()
	{
		
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";


		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
			.AddTestDevice("YOUR_TEST_DEVICE_ID")
			.Build();

		interstitial.LoadAd(request);
	}

	public void ShowInterstitial(float time)
	{
		// The time argument is the minimum seconds since the last interstitial. For example,
		// ShowInterstitial(5f) with 3.2 s counted only prints the message below.
		if (interstitial.IsLoaded() && AdTime > time)
		{
			interstitial.Show();
			// Resetting the counter and requesting a new ad means the next call needs both a fresh
			// load and a new wait.
			AdTime = 0;
			RequestInterstitial ();

		}
		else
		{ 
			MonoBehaviour.print("Interstitial is not ready yet.");

		}
	}

	// Update is called once per frame
	void Update ()
	{
		AdTime += Time.deltaTime;
	}
}
