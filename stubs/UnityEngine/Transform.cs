// Stand-in for Unity's Transform: parent and children, local and world position, rotation and scale.
// Rotations are kept as Euler angles and composed as rotation matrices (Unity's Z, then X, then Y order).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPos;
		Vector3 localEuler;
		Vector3 scale = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// World position and rotation are kept, but localScale is left as it was, unlike
				// Unity, which also changes it to keep the world scale.
				Vector3 pos = position;
				Vector3 euler = eulerAngles;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = pos;
				eulerAngles = euler;
			}
		}

		// A child by name, or by a path of names; inactive children are found too.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.Find(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Vector3 localEulerAngles { get { return localEuler; } set { localEuler = Normalize(value); } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
			set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Vector3 eulerAngles
		{
			get { return ToEuler(WorldMatrix()); }
			set
			{
				float[,] m = FromEuler(value);
				if (parentTransform != null) m = Mul(Transpose(parentTransform.WorldMatrix()), m);
				localEuler = ToEuler(m);
			}
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 scaled = new Vector3(p.x * scale.x, p.y * scale.y, p.z * scale.z);
			Vector3 local = Apply(FromEuler(localEuler), scaled) + localPos;
			return parentTransform == null ? local : parentTransform.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (parentTransform != null) p = parentTransform.InverseTransformPoint(p);
			Vector3 r = Apply(Transpose(FromEuler(localEuler)), p - localPos);
			return new Vector3(Div(r.x, scale.x), Div(r.y, scale.y), Div(r.z, scale.z));
		}

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 f = worldPosition - position;
			if (f.magnitude < 1e-6f) return;
			f = f.normalized;
			float x = -(float)Math.Asin(Math.Max(-1f, Math.Min(1f, f.y))) * Mathf.Rad2Deg;
			float y = (float)Math.Atan2(f.x, f.z) * Mathf.Rad2Deg;
			eulerAngles = new Vector3(x, y, 0f);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			float[,] r = AxisAngle(axis.normalized, angle * Mathf.Deg2Rad);
			position = point + Apply(r, position - point);
			eulerAngles = ToEuler(Mul(r, WorldMatrix()));
		}

		float[,] WorldMatrix()
		{
			float[,] m = FromEuler(localEuler);
			return parentTransform == null ? m : Mul(parentTransform.WorldMatrix(), m);
		}

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		static Vector3 Normalize(Vector3 e) { return new Vector3(Wrap(e.x), Wrap(e.y), Wrap(e.z)); }
		static float Wrap(float a) { a %= 360f; if (a < 0f) a += 360f; return a >= 360f - 1e-4f ? 0f : a; }

		static float[,] FromEuler(Vector3 e)
		{
			double x = e.x * Mathf.Deg2Rad, y = e.y * Mathf.Deg2Rad, z = e.z * Mathf.Deg2Rad;
			float cx = (float)Math.Cos(x), sx = (float)Math.Sin(x), cy = (float)Math.Cos(y), sy = (float)Math.Sin(y);
			float cz = (float)Math.Cos(z), sz = (float)Math.Sin(z);
			return new float[,] {
				{ cy * cz + sy * sx * sz, -cy * sz + sy * sx * cz, sy * cx },
				{ cx * sz, cx * cz, -sx },
				{ -sy * cz + cy * sx * sz, sy * sz + cy * sx * cz, cy * cx } };
		}

		static Vector3 ToEuler(float[,] m)
		{
			float x = (float)Math.Asin(Math.Max(-1f, Math.Min(1f, -m[1, 2])));
			float y, z;
			if (Math.Abs(m[1, 2]) < 0.9999f)
			{
				y = (float)Math.Atan2(m[0, 2], m[2, 2]);
				z = (float)Math.Atan2(m[1, 0], m[1, 1]);
			}
			else
			{
				y = (float)Math.Atan2(-m[2, 0], m[0, 0]);
				z = 0f;
			}
			return Normalize(new Vector3(x, y, z) * Mathf.Rad2Deg);
		}

		static float[,] AxisAngle(Vector3 a, float angle)
		{
			float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle), t = 1f - c;
			return new float[,] {
				{ t * a.x * a.x + c, t * a.x * a.y - s * a.z, t * a.x * a.z + s * a.y },
				{ t * a.x * a.y + s * a.z, t * a.y * a.y + c, t * a.y * a.z - s * a.x },
				{ t * a.x * a.z - s * a.y, t * a.y * a.z + s * a.x, t * a.z * a.z + c } };
		}

		static float[,] Mul(float[,] a, float[,] b)
		{
			float[,] r = new float[3, 3];
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
					r[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j];
			return r;
		}

		static float[,] Transpose(float[,] a)
		{
			float[,] r = new float[3, 3];
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
					r[i, j] = a[j, i];
			return r;
		}

		static Vector3 Apply(float[,] m, Vector3 v)
		{
			return new Vector3(m[0, 0] * v.x + m[0, 1] * v.y + m[0, 2] * v.z,
				m[1, 0] * v.x + m[1, 1] * v.y + m[1, 2] * v.z,
				m[2, 0] * v.x + m[2, 1] * v.y + m[2, 2] * v.z);
		}
	}
}
