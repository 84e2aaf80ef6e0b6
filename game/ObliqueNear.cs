/*
 * Before each cull, builds a camera-space clip plane through the plane transform's position,
 * facing world down, and reshapes the camera projection so its near plane lies on it, clipping
 * geometry on one side; it also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class ObliqueNear : MonoBehaviour {
	
	public Transform plane;
	
	public Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane) {
		Vector4 q = projection.inverse * new Vector4(
			Mathf.Sign(clipPlane.x),
			Mathf.Sign(clipPlane.y),
			1.0F,
			1.0F
			);
		Vector4 c = clipPlane * (2 / (Vector4.Dot (clipPlane, q)));
		// Indices 2, 6, 10 and 14 form the third row of the column-major matrix; setting it to c
		// minus the fourth row makes the near clip plane match clipPlane.
		projection[2] = c.x - projection[3];
		projection[6] = c.y - projection[7];
		projection[10] = c.z - projection[11];
		projection[14] = c.w - projection[15];
		
		return projection;
	}
	
	void OnPreCull() {
		Matrix4x4 m = camera.projectionMatrix;
		Matrix4x4 worldToCameraMatrix = camera.worldToCameraMatrix;
		Vector3 cameraSpacePos = worldToCameraMatrix.MultiplyPoint(plane.position);
		Vector3 cameraSpaceNormal = worldToCameraMatrix.MultiplyVector(-Vector3.up);
		cameraSpaceNormal.Normalize();
		Vector4 clipPlane = cameraSpaceNormal;
		clipPlane.w = - Vector3.Dot(cameraSpaceNormal, cameraSpacePos);
		camera.projectionMatrix = CalculateObliqueMatrix(m, clipPlane);
	}
}
