/*
 * Jetpack button. Pressing it sets gravity to zero on both the FPTController and the Jump
 * component of FPTouchPlayer and starts a jump. Each frame it then lifts the player 5 units per
 * second until the mouse or touch is released, when both gravities go back to 5.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;

public class JetPack : MonoBehaviour, IPointerDownHandler 
{
	bool flying;
	Vector3 moveDirection = Vector3.zero;
	Jump jump;
	GameObject player;



	// Use this for initialization
	void Start () {
		jump = GameObject.Find ("FPTouchPlayer").GetComponent<Jump>();
		player = GameObject.Find("FPTouchPlayer");
	}
	

	public void OnPointerDown(PointerEventData eventData)
	{
		player.GetComponent<FPTController> ().gravity = 0;
		flying = true;
		jump.gravity = 0;
		// With gravity at zero, a cleared vertical velocity keeps Jump's own movement from adding
		// to or fighting the lift.
		jump.moveDirection.y = 0;
		jump.jump ();
	}
	// Update is called once per frame
	void Update () {
		if (flying) {
			Vector3 pos = player.transform.position;
			pos.y += 5 * Time.deltaTime;
			player.transform.position = pos;

			if (Input.GetMouseButtonUp (0)) {
				player.GetComponent<FPTController> ().gravity = 5;
				flying = false;
				jump.gravity = 5;
			}
		}
	}
}
