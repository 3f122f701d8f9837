// Stand-in for the Unity engine (Unity cannot run here): the value types and maths the scripts use,
// computed for real.
using System;

namespace UnityEngine {

	/// <summary>
	/// Only subtraction and scaling by a float exist in this stub, unlike Unity's Vector2, which
	/// also has addition, normalization and more.
	/// </summary>
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			if (distance <= maxDistanceDelta || distance == 0) return target;
			float f = maxDistanceDelta / distance;
			return new Vector3(current.x + d.x * f, current.y + d.y * f, current.z + d.z * f);
		}
	}

	/// <summary>
	/// This stub's Quaternion holds no data, unlike Unity's, which has x, y, z and w components and
	/// an identity value.
	/// </summary>
	public struct Quaternion { }

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static int Clamp (int value, int min, int max) { return value < min ? min : value > max ? max : value; }
		public static float Round (float f) { return (float)Math.Round(f); }
		public static float Abs (float f) { return Math.Abs(f); }
		public static int Abs (int value) { return Math.Abs(value); }
		public static float Sign (float f) { return f >= 0 ? 1 : -1; }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		// Upper bound excluded.
		public static int Range (int min, int max) { return max <= min ? min : random.Next(min, max); }

		// Both bounds included.
		public static float Range (float min, float max) { return min + (max - min) * random.Next((1 << 24) + 1) / (1 << 24); }
	}

	/// <summary>
	/// Only four keys exist in this stub, unlike Unity's KeyCode, which names many keys with fixed
	/// numeric values; Program.Command parses typed key names against just these four.
	/// </summary>
	public enum KeyCode { A, D, LeftArrow, RightArrow }

	/// <summary>
	/// The Moved and Stationary phases of Unity's TouchPhase are absent here.
	/// </summary>
	public enum TouchPhase { Began, Ended, Canceled }

	/// <summary>
	/// This Touch has only phase and position as plain fields, unlike Unity's, which also reports
	/// fingerId, deltaPosition, tapCount and more.
	/// </summary>
	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}
}
