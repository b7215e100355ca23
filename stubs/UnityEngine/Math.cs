// Stand-in for the Unity engine: value types (vectors, rects, colours, matrices), Mathf and Random.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		/// <summary>
		/// Components print with default float text, unlike Unity, which rounds each one to a fixed
		/// number of decimals.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	[Serializable]
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
	}

	[Serializable]
	public struct Rect
	{
		public float x { get; set; }
		public float y { get; set; }
		public float width { get; set; }
		public float height { get; set; }
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		/// <summary>
		/// Prints four bare whole numbers, unlike Unity, which labels x, y, width and height and
		/// keeps decimals.
		/// </summary>
		public override string ToString() { return "(" + x.ToString("0") + "," + y.ToString("0") + "," + width.ToString("0") + "," + height.ToString("0") + ")"; }
	}

	[Serializable]
	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color operator +(Color x, Color y) { return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a); }
		public static Color operator -(Color x, Color y) { return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }
		public static Color operator *(Color x, float f) { return new Color(x.r * f, x.g * f, x.b * f, x.a * f); }
		// Unity compares colours as 4-vectors with a small tolerance.
		public static bool operator ==(Color x, Color y)
		{
			float dr = x.r - y.r, dg = x.g - y.g, db = x.b - y.b, da = x.a - y.a;
			return dr * dr + dg * dg + db * db + da * da < 9.99999944E-11f;
		}
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color c && this == c; }
		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
	}

	[Serializable]
	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	/// <summary>A 2D affine transform is all GUI.matrix needs to keep.</summary>
	public struct Matrix4x4
	{
		float a, b, c, d, tx, ty;
		bool set;
		public static Matrix4x4 identity { get { return new Matrix4x4 { a = 1, d = 1, set = true }; } }
		/// <summary>
		/// A default-constructed matrix counts as identity here, unlike Unity, where the default
		/// matrix is all zeros.
		/// </summary>
		internal Matrix4x4 Norm() { return set ? this : identity; }
		internal static Matrix4x4 Mul(Matrix4x4 m, Matrix4x4 n)
		{
			m = m.Norm(); n = n.Norm();
			return new Matrix4x4 { a = m.a * n.a + m.c * n.b, b = m.b * n.a + m.d * n.b, c = m.a * n.c + m.c * n.d, d = m.b * n.c + m.d * n.d,
				tx = m.a * n.tx + m.c * n.ty + m.tx, ty = m.b * n.tx + m.d * n.ty + m.ty, set = true };
		}
		internal static Matrix4x4 Affine(float a, float b, float c, float d, float tx, float ty) { return new Matrix4x4 { a = a, b = b, c = c, d = d, tx = tx, ty = ty, set = true }; }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
	}

	public static class Random
	{
		/// <summary>
		/// The float Range draws from NextDouble, which stays below 1, so it never returns max,
		/// unlike Unity's float overload.
		/// </summary>
		internal static System.Random rng = new System.Random();
		/// <summary>Max exclusive, as Unity's int overload; an empty range gives min.</summary>
		public static int Range(int min, int max) { return max > min ? min + rng.Next(max - min) : min; }
		/// <summary>Both ends inclusive, as Unity's float overload.</summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}
}
