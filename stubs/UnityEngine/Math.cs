// Stand-in for the Unity engine (UnityEngine), not the engine itself: the value types that the
// game's scripts use (vectors, rotations, rectangles, rays), with real math through System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => $"({x:0.##}, {y:0.##})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public float magnitude => N.Vector3.Distance(this, N.Vector3.Zero);
		public static Vector3 operator +(Vector3 a, Vector3 b) => (N.Vector3)a + (N.Vector3)b;
		public static Vector3 operator -(Vector3 a, Vector3 b) => (N.Vector3)a - (N.Vector3)b;
		public static Vector3 operator -(Vector3 a) => -(N.Vector3)a;
		public static Vector3 operator *(Vector3 a, float d) => (N.Vector3)a * d;
		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a, b);

		/// <summary>Turns current toward target by at most maxRadiansDelta; the length moves by at most maxMagnitudeDelta.</summary>
		public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
		{
			float from = current.magnitude, to = target.magnitude;
			float length = from + Math.Clamp(to - from, -maxMagnitudeDelta, maxMagnitudeDelta);
			if (from == 0 || to == 0)
				return target;
			N.Vector3 a = N.Vector3.Normalize(current), b = N.Vector3.Normalize(target);
			float angle = MathF.Acos(Math.Clamp(N.Vector3.Dot(a, b), -1, 1));
			if (angle <= maxRadiansDelta)
				return b * length;
			N.Vector3 axis = N.Vector3.Cross(a, b);
			if (axis.LengthSquared() < 1e-8f)
				axis = MathF.Abs(a.Y) < 0.9f ? N.Vector3.UnitY : N.Vector3.UnitX;
			return N.Vector3.Transform(a, N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), maxRadiansDelta)) * length;
		}

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity => N.Quaternion.Identity;
		public static implicit operator N.Quaternion(Quaternion q) => new N.Quaternion(q.x, q.y, q.z, q.w);
		public static implicit operator Quaternion(N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };

		/// <summary>Degrees; applied about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			const float r = MathF.PI / 180;
			return N.Quaternion.CreateFromAxisAngle(N.Vector3.UnitY, y * r) * N.Quaternion.CreateFromAxisAngle(N.Vector3.UnitX, x * r)
				* N.Quaternion.CreateFromAxisAngle(N.Vector3.UnitZ, z * r);
		}

		/// <summary>The rotation whose forward is the given direction, with the world's up kept up.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			N.Vector3 f = N.Vector3.Normalize(forward);
			return Euler(-MathF.Asin(Math.Clamp(f.Y, -1, 1)) * 180 / MathF.PI, MathF.Atan2(f.X, f.Z) * 180 / MathF.PI, 0);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => (N.Quaternion)a * (N.Quaternion)b;
		public static Vector3 operator *(Quaternion q, Vector3 v) => N.Vector3.Transform(v, q);

		/// <summary>Euler angles in degrees, 0 to 360, in the order Euler takes them.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = this * new Vector3(0, 0, 1), r = this * new Vector3(1, 0, 0), u = this * new Vector3(0, 1, 0);
				Func<float, float> deg = a => (a * 180 / MathF.PI % 360 + 360.0005f) % 360;
				float flat = MathF.Sqrt(f.x * f.x + f.z * f.z);
				// Looking straight up or down, the turn about y takes all of the turn about z.
				return flat < 1e-4f ? new Vector3(deg(MathF.Atan2(-f.y, flat)), deg(MathF.Atan2(-r.z, r.x)), 0)
					: new Vector3(deg(MathF.Atan2(-f.y, flat)), deg(MathF.Atan2(f.x, f.z)), deg(MathF.Atan2(r.y, u.y)));
			}
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => $"{x:0.#} {y:0.#} {width:0.#} {height:0.#}";
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = N.Vector3.Normalize(direction); }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public Transform transform => collider.transform;
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}
}
