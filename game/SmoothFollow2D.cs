/*
 * Eases this object's x and y toward the target each frame with SmoothDamp, leaving its own z
 * unchanged.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow2D : MonoBehaviour
{
	public Transform target;
	public float smoothTime = 0.3F;
	private Transform thisTransform; 
	/// <summary>
	/// Per-axis speed that SmoothDamp reads and updates by ref, so it must persist between frames
	/// for the easing to stay smooth.
	/// </summary>
	private Vector2 velocity;
		
	public void Start(){
		thisTransform = transform;
	}
	
	public void Update() {
		float tempX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
		 var tempy = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
		
		var tempVect = thisTransform.position;
		tempVect.x = tempX;
		thisTransform.position = tempVect;
	
		tempVect = thisTransform.position;
		tempVect.y = tempy;
		thisTransform.position = tempVect;
		
	}
}
