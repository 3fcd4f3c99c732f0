/*
 * Moves a CharacterController each frame from the touch joystick by turning the stick input into
 * world space, scaling it by speed and letting gravity build up on the vertical part.
 */
using UnityEngine;

public class FPTController : MonoBehaviour 
{
public float speed = 6.0f;
public float jumpSpeed = 8.0f;
public float gravity = 20.0f;

private Vector3 moveDirection = Vector3.zero;

void Update() 
	{
	CharacterController controller = GetComponent<CharacterController>();
	// Steering is read only while grounded or jumping, and then y is reset to 0; in the air the
	// last direction is kept and gravity keeps adding to it.
	if (controller.isGrounded || GetComponent<Jump>().jumping) 
		{
		moveDirection = new Vector3(FPTouchControllerValue.Joystick.x,0,FPTouchControllerValue.Joystick.y);
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		}
	
	moveDirection.y -= gravity * Time.deltaTime;
	
	controller.Move(moveDirection * Time.deltaTime);
	}
}
