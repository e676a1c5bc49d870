using UnityEngine;

[System.Serializable]
public class Player_move : MonoBehaviour
{
	private Vector3 moveDirection = Vector3.zero;
	public static float speed = 1f;
	public static float jumpSpeed = 5f;
	public static float runSpeed = 3f;
	public static float gravity = 20f;
	public Player_move () {}


    public virtual void Update (){
		// Use the CharacterController
		CharacterController controller = GetComponent<CharacterController>();
		// Check if the controller is touching the ground
		if (controller.isGrounded){            
			// Use the input along with our speed, feed it into the moveDirection (our Vector3)
			moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));            
			// Transforms the directions 
			moveDirection = transform.TransformDirection(moveDirection);            
			// Multipy it by speed
			moveDirection *= speed;            
			// Allow running
			if (Input.GetButton ("Run") && !(runSpeed <= 1) && !OnMine.tEnter) {
				// Running multiplies the ground speed and drains runSpeed by 0.1 per second; at 1
				// or below running stops until it recovers.
				moveDirection *= runSpeed;
				runSpeed -= Time.deltaTime / 10;
				Fatigue.run = true;
			}
			// Recovery only while Run is released, at about 0.167 per second, so going from 1 back
			// to 3 takes about 12 seconds.
			if(!(runSpeed >= 3) && !Input.GetButton ("Run")){
				runSpeed += Time.deltaTime / 6;
				Fatigue.run = false;
			}
			// Jumping
			if (Input.GetButton ("Jump")) moveDirection.y = jumpSpeed;   
		}                
		// Apply gravity
		moveDirection.y -= gravity * Time.deltaTime;            
		// Move the controller
		controller.Move(moveDirection * Time.deltaTime);
	}
}
