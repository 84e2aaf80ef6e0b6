using UnityEngine;

public class addforce : MonoBehaviour {

	public GameObject ball;
	public int speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// A constant push every frame, mostly along +z with a slight -x drift.
		ball.rigidbody.AddForce(new Vector3(-0.068f,0.0f,1.0f) * speed * Time.deltaTime);

	}
}
