using UnityEngine;

public class ObjectsAngle : MonoBehaviour {
	
	Rigidbody2D m_rigidbody2D;
	
	public float speed = 50f;

	public bool AngleDirection = true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Angular velocity is rewritten every frame, holding a constant spin whose sign follows
		// AngleDirection.
		SpinByDirection ();
	}
	
	void FixedUpdate () {
		
	}
	
	void SpinByDirection () {

			if(AngleDirection) {

		rigidbody2D.angularVelocity = speed;
			}

			if(!AngleDirection) {
				
			rigidbody2D.angularVelocity = -speed;
			}

	}
}
