// Stands in for the Unity engine: vectors, rotations, rectangles and colours.
// System.Numerics does the rotation math.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public static float Distance(Vector3 a, Vector3 b) { return ((N.Vector3)(a - b)).Length(); }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }

		public static implicit operator N.Vector3(Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
		public static implicit operator Vector3(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
	}

	/// <summary>
	/// No == is defined, so equality is the default field-by-field struct compare; Unity's ==
	/// counts nearly equal rotations as equal.
	/// </summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		Quaternion(N.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }

		N.Quaternion Q { get { return new N.Quaternion(x, y, z, w); } }

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		// The rotation whose forward (z) axis points along forward, with y kept up.
		public static Quaternion LookRotation(Vector3 forward)
		{
			// A zero vector normalizes to NaN components here; Unity returns the identity
			// rotation.
			N.Vector3 f = N.Vector3.Normalize(forward);
			N.Vector3 up = Math.Abs(f.Y) > 0.999f ? N.Vector3.UnitZ : N.Vector3.UnitY;
			N.Vector3 right = N.Vector3.Normalize(N.Vector3.Cross(up, f));
			N.Vector3 u = N.Vector3.Cross(f, right);
			N.Matrix4x4 m = new N.Matrix4x4(right.X, right.Y, right.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(m));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(N.Quaternion.Slerp(a.Q, b.Q, Math.Clamp(t, 0f, 1f)));
		}

		// Z first, then X, then Y, in degrees.
		internal static Quaternion Euler(float x, float y, float z)
		{
			const float rad = MathF.PI / 180f;
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad));
		}

		internal Quaternion Times(Quaternion other) { return new Quaternion(N.Quaternion.Concatenate(other.Q, Q)); }

		internal Quaternion Inverse() { return new Quaternion(N.Quaternion.Inverse(Q)); }

		internal Vector3 Rotate(Vector3 v) { return N.Vector3.Transform(v, Q); }
	}

	public static class Mathf
	{
		/// <summary>
		/// Math.Clamp throws when min exceeds max, while Unity's Mathf.Clamp returns a value
		/// instead.
		/// </summary>
		public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public float xMin { get { return x; } }
		public float xMax { get { return x + width; } }
		public float yMin { get { return y; } }
		public float yMax { get { return y + height; } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }

		internal static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}
}
