/*
 * Spins the stage's Rigidbody2D from the mouse in each physics step: the left button sets move as
 * its angular velocity, the right button sets -move, and no button or a cleared mouseAngleFlag
 * stops it.
 */
using UnityEngine;

[RequireComponent (typeof(Rigidbody2D))]

public class CameraStageAngle : MonoBehaviour {

	Rigidbody2D m_rigidbody2D;

	public float move = 100f;

	public bool mouseAngleFlag = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void FixedUpdate () {

		if (mouseAngleFlag)
		{
			MouseCameraAngle ();
		}

		else 
		{

		rigidbody2D.angularVelocity = 0f;
		}
	}

	void MouseCameraAngle () {
		
		// Left is tested first, so it wins when both buttons are held.
		if(Input.GetMouseButton(0))
		{
			rigidbody2D.angularVelocity = move;

		}

		else if(Input.GetMouseButton(1))
		{
			rigidbody2D.angularVelocity = -move;
		}
		
		else 
		{
			
			rigidbody2D.angularVelocity = 0f;
		}
	}
}
