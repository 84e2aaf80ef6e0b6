/// <summary>
/// Declares two serializable enums: three numbered axes, and seven touch, zoom and rotate control
/// states.
/// </summary>
[System.Serializable]
public enum ConstraintAxis
{
	X = 0,
	Y = 1,
	Z = 2
}

[System.Serializable]
public enum ControlState
{
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6
}
