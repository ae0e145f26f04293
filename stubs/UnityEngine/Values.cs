// Stand-in for the Unity engine (not the engine): the value types that the game's scripts and the
// example use.
using System;

namespace UnityEngine {

/// <summary>
/// Unlike Unity's Color, this struct defines no == operator, so callers compare with Equals.
/// </summary>
public struct Color {
	public float r, g, b, a;

	public Color(float r, float g, float b, float a) {
		this.r = r; this.g = g; this.b = b; this.a = a;
	}

	public static Color white { get { return new Color(1, 1, 1, 1); } }
	public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
}

public struct Vector2 {
	public float x, y;

	public Vector2(float x, float y) { this.x = x; this.y = y; }

	public static Vector2 zero { get { return new Vector2(0, 0); } }
}

/// <summary>
/// Unlike Unity's Vector3, this struct has no arithmetic operators or magnitude, only the two
/// conversions to and from Vector2.
/// </summary>
public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

	public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
	public static Vector3 up { get { return new Vector3(0, 1, 0); } }

	public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
}

public struct Quaternion {
	public float x, y, z, w;

	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

	public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

	// q followed by a turn of angle degrees round the (unit) axis.
	internal static Quaternion Turned(Quaternion q, Vector3 axis, float angle) {
		double half = angle * Math.PI / 360;
		float s = (float)Math.Sin(half);
		Quaternion t = new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		return new Quaternion(
			q.w * t.x + q.x * t.w + q.y * t.z - q.z * t.y,
			q.w * t.y - q.x * t.z + q.y * t.w + q.z * t.x,
			q.w * t.z + q.x * t.y - q.y * t.x + q.z * t.w,
			q.w * t.w - q.x * t.x - q.y * t.y - q.z * t.z);
	}
}

public struct Ray {
	public Vector3 origin, direction;

	public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
}

public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public struct Touch {
	public Vector2 position;
	public TouchPhase phase;
}

public class WaitForSeconds {
	internal readonly float seconds;

	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public static class Mathf {
	public const float Infinity = float.PositiveInfinity;
}
}
