// Stand-in for the Unity engine (not part of this project): points, directions and rotations.
using System;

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

		public static Vector3 forward => new Vector3 (0, 0, 1);

		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (b - a).magnitude;
		}

		/// <summary>The point t of the way from a to b, t held to 0..1.</summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({x:0.0}, {y:0.0}, {z:0.0})");
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		/// <summary>The rotation that turns the forward axis to this direction, keeping up above.</summary>
		public static Quaternion LookRotation (Vector3 forward)
		{
			float yaw = MathF.Atan2 (forward.x, forward.z) / 2;
			float pitch = -MathF.Atan2 (forward.y, MathF.Sqrt (forward.x * forward.x + forward.z * forward.z)) / 2;
			float cy = MathF.Cos (yaw), sy = MathF.Sin (yaw), cp = MathF.Cos (pitch), sp = MathF.Sin (pitch);
			return new Quaternion (cy * sp, sy * cp, -sy * sp, cy * cp);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3 (v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}
}
