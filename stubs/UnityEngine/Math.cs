// Stand-in for Unity 4's UnityEngine (not the engine): the value types and Mathf functions the
// game's scripts use.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Plain value types and Mathf helpers with only the members the game's scripts and the host
	/// use; Quaternion keeps just Euler angles and Matrix4x4 just a GUI rotation.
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

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	/// <summary>
	/// Holds the Euler angles it was made from; nothing here needs more.
	/// </summary>
	public struct Quaternion
	{
		internal Vector3 euler;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { euler = new Vector3(x, y, z) };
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

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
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

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			// Prints rounded whole numbers and w/h labels, unlike Unity, which prints two decimals
			// and the words width and height.
			return "(x:" + Mathf.Round(x) + ", y:" + Mathf.Round(y) + ", w:" + Mathf.Round(width) + ", h:" + Mathf.Round(height) + ")";
		}
	}

	/// <summary>
	/// The GUI matrix, kept as the rotation that GUIUtility.RotateAroundPivot gives it.
	/// </summary>
	public struct Matrix4x4
	{
		internal float rotation;
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Sqrt(float f)
		{
			return (float)Math.Sqrt(f);
		}

		public static float Atan(float f)
		{
			return (float)Math.Atan(f);
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}

		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Repeat(float t, float length)
		{
			return t - (float)Math.Floor(t / length) * length;
		}

		/// <summary>
		/// The turn from current to target the short way round, in (-180, 180].
		/// </summary>
		public static float DeltaAngle(float current, float target)
		{
			float delta = Repeat(target - current, 360);
			if (delta > 180)
			{
				delta -= 360;
			}
			return delta;
		}

		/// <summary>
		/// Lerps the short way round the circle.
		/// </summary>
		public static float LerpAngle(float a, float b, float t)
		{
			return a + DeltaAngle(a, b) * Clamp(t, 0, 1);
		}

		public static float MoveTowards(float current, float target, float maxDelta)
		{
			if (Math.Abs(target - current) <= maxDelta)
			{
				return target;
			}
			return current + Math.Sign(target - current) * maxDelta;
		}
	}
}
