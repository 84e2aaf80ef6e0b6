using UnityEngine;

/// <summary>
/// Unity adds a Rigidbody to this object when the script is attached.
/// </summary>
[RequireComponent (typeof (Rigidbody))]
public class RollABall : MonoBehaviour {
		
	public	Vector3 tilt = Vector3.zero;
	public	float speed;
	float circ;
	Vector3 previousPosition;
	public GameObject ball;

	void Start(){
		circ =  2 * Mathf.PI * collider.bounds.extents.x;   // assumes x and z are same, and local scale = 1, or combined scale x*z = 1 
		previousPosition = transform.position;
	}
	
	void Update(){

		// Device axes are swapped into tilt, and tilt.z stays zero.
		tilt.x = Input.acceleration.y;
		tilt.y = Input.acceleration.x;
			ball.rigidbody.AddForce(tilt * speed * Time.deltaTime);

		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape)){
			
			Application.LoadLevel(0);
		}
	}
	
}
