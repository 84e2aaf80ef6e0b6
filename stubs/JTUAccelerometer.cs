// Replacement for the accelerometer helper: x and y are the device's acceleration.
namespace JTUtilities {

	public static class JTUAccelerometer {

		public static float x { get { return UnityEngine.Input.acceleration.x; } }

		public static float y { get { return UnityEngine.Input.acceleration.y; } }
	}
}
