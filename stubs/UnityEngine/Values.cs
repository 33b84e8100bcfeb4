// Stand-in for the Unity engine's value types and maths (namespace UnityEngine). Not Unity: only the
// members that the game's scripts and the start call.
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Gives the value structs, a few Mathf calls and a seedable Random for the game's scripts.
	/// </summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x + b.x, a.y + b.y);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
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
			return string.Format(CultureInfo.InvariantCulture, "(x {0:0.###}, y {1:0.###}, width {2:0.###}, height {3:0.###})", x, y, width, height);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
		}
	}

	public static class Mathf
	{
		public static float Floor(float f)
		{
			return (float)System.Math.Floor(f);
		}

		public static int Min(int a, int b)
		{
			return System.Math.Min(a, b);
		}

		public static float Min(float a, float b)
		{
			return System.Math.Min(a, b);
		}

		public static float Max(float a, float b)
		{
			return System.Math.Max(a, b);
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		/// <summary>
		/// Seeds the generator (the host calls it, so that a test deals the same cards each run).
		/// </summary>
		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>
		/// An int from min to max, max left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			// Never reaches max, unlike Unity's float Range, which includes it.
			return min + (float)generator.NextDouble() * (max - min);
		}
	}

	/// <summary>
	/// Numbered 0 to 3 here; Unity's KeyCode gives these keys their character codes, such as 32 for
	/// Space.
	/// </summary>
	public enum KeyCode
	{
		Escape,
		P,
		Q,
		Space
	}
}
