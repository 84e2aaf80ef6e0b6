// Stand-in for the Unity engine (UnityEngine), not the engine: the vectors, matrices and maths
// that the game's scripts use.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3(0, 0, 0), up = new Vector3(0, 1, 0), forward = new Vector3(0, 0, 1);

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Any index but 0 or 1 gives z here, unlike Unity, which throws for indexes outside 0 to
		/// 2.
		/// </summary>
		public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }

		public float magnitude { get { return MathF.Sqrt(Dot(this, this)); } }

		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, which returns zero for a vector
		/// too short to normalize.
		/// </summary>
		public Vector3 normalized { get { return this / magnitude; } }

		public void Normalize () {
			this = normalized;
		}

		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

	}

	public struct Vector4 {
		public float x, y, z, w;

		public Vector4 (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static float Dot (Vector4 a, Vector4 b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }

		public static Vector4 operator * (Vector4 a, float d) { return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d); }

		public static implicit operator Vector4 (Vector3 v) { return new Vector4(v.x, v.y, v.z, 0); }
	}

	/// <summary>
	/// Column-major, as in Unity: index 0..15 runs down each column in turn.
	/// </summary>
	public struct Matrix4x4 {
		System.Numerics.Matrix4x4 m;

		public float this[int index] {
			get { return m[index % 4, index / 4]; }
			set { m[index % 4, index / 4] = value; }
		}

		public Matrix4x4 inverse {
			get {
				Matrix4x4 result = new Matrix4x4();
				System.Numerics.Matrix4x4.Invert(m, out result.m);
				return result;
			}
		}

		public Vector3 MultiplyPoint (Vector3 point) {
			Vector4 v = this * new Vector4(point.x, point.y, point.z, 1);
			return new Vector3(v.x, v.y, v.z) / v.w;
		}

		public Vector3 MultiplyVector (Vector3 vector) {
			Vector4 v = this * (Vector4)vector;
			return new Vector3(v.x, v.y, v.z);
		}

		public static Matrix4x4 operator * (Matrix4x4 a, Matrix4x4 b) {
			return new Matrix4x4 { m = a.m * b.m };
		}

		public static Vector4 operator * (Matrix4x4 a, Vector4 v) {
			System.Numerics.Vector4 r = System.Numerics.Vector4.Transform(new System.Numerics.Vector4(v.x, v.y, v.z, v.w), System.Numerics.Matrix4x4.Transpose(a.m));
			return new Vector4(r.X, r.Y, r.Z, r.W);
		}

		internal static Matrix4x4 Rows (Vector4 r0, Vector4 r1, Vector4 r2, Vector4 r3) {
			return new Matrix4x4 { m = new System.Numerics.Matrix4x4(r0.x, r0.y, r0.z, r0.w, r1.x, r1.y, r1.z, r1.w, r2.x, r2.y, r2.z, r2.w, r3.x, r3.y, r3.z, r3.w) };
		}
	}

	public static class Mathf {
		public const float PI = MathF.PI;

		public static float Sign (float f) { return f >= 0 ? 1 : -1; }

		/// <summary>
		/// Moves current towards target as a critically damped spring with that smooth time, over
		/// one frame of Time.deltaTime, carrying its velocity from frame to frame.
		/// </summary>
		public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime) {
			// A smooth time of zero is not clamped here, unlike Unity, which raises it to 0.0001.
			// Unlike Unity's, the result here is not stopped from passing the target, and there is
			// no maximum speed.
			float omega = 2 / smoothTime, dt = Time.deltaTime, change = current - target;
			float drift = (currentVelocity + omega * change) * dt, decay = MathF.Exp(-omega * dt);
			currentVelocity = (currentVelocity - omega * drift) * decay;
			return target + (change + drift) * decay;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Bounds {
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size) {
			this.center = center;
			this.size = size;
		}

		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}
}
