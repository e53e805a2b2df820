// Stand-in for the Unity engine: the value types that the game calls.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 down
		{
			get { return new Vector3(0, -1, 0); }
		}

		public static Vector3 left
		{
			get { return new Vector3(-1, 0, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	/// <summary>
	/// Unlike Unity's Quaternion, this one has no components and no identity, so rotations are only
	/// carried along.
	/// </summary>
	public struct Quaternion
	{
	}

	/// <summary>
	/// Only scaling matrices are made, and the GUI is flat: the x and y scales are all that is kept.
	/// </summary>
	public struct Matrix4x4
	{
		public float m00, m11;

		public static Matrix4x4 identity
		{
			get { return Scale(new Vector3(1, 1, 1)); }
		}

		public static Matrix4x4 Scale(Vector3 v)
		{
			return new Matrix4x4 { m00 = v.x, m11 = v.y };
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			return new Matrix4x4 { m00 = a.m00 * b.m00, m11 = a.m11 * b.m11 };
		}
	}

	public struct Color
	{
		/// <summary>
		/// Unlike Unity's Color, this one has no alpha; Unity's three-argument constructor sets
		/// alpha to 1.
		/// </summary>
		public float r, g, b;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color cyan { get { return new Color(0, 1, 1); } }
		public static Color yellow { get { return new Color(1, 1, 0); } }
		public static Color magenta { get { return new Color(1, 0, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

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
	}
}
