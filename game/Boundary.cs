/*
 * Holds a serializable pair of 2D vectors, min and max, editable in Unity.
 */
using UnityEngine;

[System.Serializable]
public class Boundary {
	public Vector2 min, max;
}
