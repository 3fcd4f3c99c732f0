/*
 * Swaps the Animator's controller between the Walk and Idle resources on request. It puts the
 * object back at spawn whenever it leaves x in [-51, 51] or z in [-51, 26]. Entering the Portal1
 * trigger tries a one-second interstitial and loads Main.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MovementAnimation : MonoBehaviour
{

	public Animator animator;
    public Vector3 spawn = new Vector3(0f, 0.25f, 0f);

	// Use this for initialization
	void Start ()
	{
		animator = this.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(transform.position.z > 26f || transform.position.z < -51f || transform.position.x < -51f || transform.position.x > 51f) {
			transform.position = spawn;
		}
	}
	public void movementStart()
	{
		animator.runtimeAnimatorController = Resources.Load("Walk") as RuntimeAnimatorController;
	}
	public void movementStop()
	{
		animator.runtimeAnimatorController = Resources.Load("Idle") as RuntimeAnimatorController;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Portal1") {
			GameObject.Find ("Ads").GetComponent<Ads> ().ShowInterstitial (1f);
			SceneManager.LoadScene("Main");

		}

	}
}
