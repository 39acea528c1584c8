// Stands in for the Unity engine: the value types and the Mathf calls that the scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		/// <summary>
		/// This compares each component exactly, whereas Unity's Vector3 == is also true for
		/// vectors that differ by a tiny amount.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return a.Equals(b); }
		public static bool operator !=(Vector3 a, Vector3 b) { return !a.Equals(b); }
		public override bool Equals(object other) { return other is Vector3 v && x == v.x && y == v.y && z == v.z; }
		public override int GetHashCode() { return HashCode.Combine(x, y, z); }
	}

	/// <summary>Kept as Euler angles: no full 3D math.</summary>
	public struct Quaternion
	{
		internal Vector3 euler;

		public static Quaternion identity { get { return new Quaternion(); } }

		public static bool operator ==(Quaternion a, Quaternion b) { return a.euler == b.euler; }
		public static bool operator !=(Quaternion a, Quaternion b) { return a.euler != b.euler; }
		public override bool Equals(object other) { return other is Quaternion q && q == this; }
		public override int GetHashCode() { return euler.GetHashCode(); }
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			// Prints the values unlabelled, with at most one decimal, unlike Unity's Rect, which
			// names each field.
			return FormattableString.Invariant($"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})");
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }

		/// <summary>
		/// A critically damped spring towards target over this frame, solved exactly: it closes in
		/// over about smoothTime and never overshoots.
		/// </summary>
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			// This stub has no lower bound on smoothTime and no maxSpeed, whereas Unity clamps
			// smoothTime to a small minimum and can cap the speed.
			float omega = 2f / smoothTime;
			float change = current - target;
			float decay = (float)Math.Exp(-omega * Time.deltaTime);
			float temp = (currentVelocity + omega * change) * Time.deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			return target + (change + temp) * decay;
		}
	}
}
