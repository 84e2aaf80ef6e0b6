/*
 * Each frame moves this object onto the target's position, and also copies the target's forward
 * direction when faceForward is set.
 */
using UnityEngine;

public class FollowTransform : MonoBehaviour {
	public Transform targetTransform;
	public bool faceForward;
	
	private Transform thisTransform;
	
	void Start () {
		thisTransform = transform;
	}
	
	void Update () {
		thisTransform.position = targetTransform.position;
		if (faceForward)
			thisTransform.forward = targetTransform.forward;
	}
}
