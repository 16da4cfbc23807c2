// Stand-in for the Unity engine (not the engine itself): vectors, colours, rays and the maths
// helpers that the game's scripts call. Numbers print with two decimals, invariant culture.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 (0, 0, 0);

		public static Vector3 one => new Vector3 (1, 1, 1);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator * (Vector3 a, float k) => new Vector3 (a.x * k, a.y * k, a.z * k);

		public static float Distance (Vector3 a, Vector3 b)
		{
			var d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString () => Numbers.Format (x, y, z);
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4 (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static implicit operator Color (Vector4 v) => new Color (v.x, v.y, v.z, v.w);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color (1, 1, 1, 1);

		public static Color red => new Color (1, 0, 0, 1);

		public static Color green => new Color (0, 1, 0, 1);

		public static Color yellow => new Color (1, 1, 0, 1);

		public static Color cyan => new Color (0, 1, 1, 1);

		public override string ToString () => Numbers.Format (r, g, b, a);
	}

	public struct Ray
	{
		public Vector3 origin;

		/// <summary>
		/// Unity's Ray is built from an origin and a direction; this stub takes only an origin.
		/// </summary>
		public Ray (Vector3 origin)
		{
			this.origin = origin;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Mathf
	{
		public static int FloorToInt (float f) => (int)Math.Floor (f);
	}

	/// <summary>System.Random underneath; the int range leaves out max.</summary>
	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);

		/// <summary>
		/// NextDouble stays below 1, so this float Range never returns max, unlike Unity, whose
		/// float Range can.
		/// </summary>
		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);
	}

	static class Numbers
	{
		internal static string Format (params float[] values) =>
			"(" + string.Join (", ", Array.ConvertAll (values, v => (v == 0 ? 0 : v).ToString ("0.00", CultureInfo.InvariantCulture))) + ")";
	}
}
