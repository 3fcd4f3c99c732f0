/*
 * Moves the character vertically through its CharacterController. jump() arms a jump only when
 * grounded, and Update then sets the upward velocity, subtracts gravity times deltaTime each frame
 * and moves the controller.
 */
using UnityEngine;

public class Jump : MonoBehaviour {

	public int jumpspeed; 
	bool jump_pressed;
	public bool jumping;
	public float jumpSpeed = 14.0f;
	public float gravity = 15.0f;
	public Vector3 moveDirection = Vector3.zero;

	public void jump()
	{
		if (GetComponent<CharacterController>().isGrounded || jumpSpeed == 25f) {
			jump_pressed = true;
			jumping = true;
		}

	}

	// Update is called once per frame
	void Update() {

		// A jumpSpeed of exactly 25 jumps even in mid-air. Lowering it to 24.9 makes that happen
		// once only.
		if ((GetComponent<CharacterController> ().isGrounded && jump_pressed) || jumpSpeed == 25f) {
			if (jumpSpeed == 25f) {
				jumpSpeed = 24.9f;
			}

			moveDirection.y = jumpSpeed;
			jump_pressed = false;
		}


		moveDirection.y -= gravity * Time.deltaTime;
		GetComponent<CharacterController> ().Move (moveDirection * Time.deltaTime);



		// Landing resets jumpSpeed to 8 (not the initial 14) and gravity to 15, undoing the
		// jetpack's gravity of 5.
		if (GetComponent<CharacterController>().isGrounded && !jump_pressed) {
			jumping = false;
			moveDirection.y = 0;
			jumpSpeed = 8.0f;
			gravity = 15;
		}






	}





}
