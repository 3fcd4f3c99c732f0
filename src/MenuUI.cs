/*
 * Menu buttons that load scenes. Before loading Main or Menu they try an interstitial with a
 * five-second threshold.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



using Uniblocks;

public class MenuUI : MonoBehaviour
{

	public void playDefault()
	{
		GameObject.Find ("Ads").GetComponent<Ads> ().ShowInterstitial (5f);
		SceneManager.LoadScene ("Main");
	}
	public void playFlat()
	{
		SceneManager.LoadScene("Flat");
	}
	public void goToMenu()
	{
		GameObject.Find ("Ads").GetComponent<Ads> ().ShowInterstitial (5f);
		SceneManager.LoadScene ("Menu");
		// LoadScene completes on the next frame, so this save still runs in the current scene.
		Engine.SaveWorldInstant ();
	}
}
