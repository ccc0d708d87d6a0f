// Stand-in for the Unity engine (UnityEngine): Matrix4x4, a column-vector 4x4 matrix (mRowColumn fields).
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Matrix4x4
	{
		public float m00, m10, m20, m30;
		public float m01, m11, m21, m31;
		public float m02, m12, m22, m32;
		public float m03, m13, m23, m33;

		/// <summary>Element at row, column.</summary>
		public float this[int row, int column]
		{
			get { return this[row + column * 4]; }
			set { this[row + column * 4] = value; }
		}

		/// <summary>Element by index in column-major order (0 = m00, 1 = m10 ...).</summary>
		public float this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: return m00; case 1: return m10; case 2: return m20; case 3: return m30;
					case 4: return m01; case 5: return m11; case 6: return m21; case 7: return m31;
					case 8: return m02; case 9: return m12; case 10: return m22; case 11: return m32;
					case 12: return m03; case 13: return m13; case 14: return m23; case 15: return m33;
					default: throw new IndexOutOfRangeException("Invalid matrix index!");
				}
			}
			set
			{
				switch (index)
				{
					case 0: m00 = value; break; case 1: m10 = value; break; case 2: m20 = value; break; case 3: m30 = value; break;
					case 4: m01 = value; break; case 5: m11 = value; break; case 6: m21 = value; break; case 7: m31 = value; break;
					case 8: m02 = value; break; case 9: m12 = value; break; case 10: m22 = value; break; case 11: m32 = value; break;
					case 12: m03 = value; break; case 13: m13 = value; break; case 14: m23 = value; break; case 15: m33 = value; break;
					default: throw new IndexOutOfRangeException("Invalid matrix index!");
				}
			}
		}

		public static Matrix4x4 zero { get { return new Matrix4x4(); } }

		public static Matrix4x4 identity
		{
			get
			{
				Matrix4x4 m = new Matrix4x4();
				m.m00 = 1f; m.m11 = 1f; m.m22 = 1f; m.m33 = 1f;
				return m;
			}
		}

		/// <summary>Translation * rotation * scale.</summary>
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Vector3 r = q * new Vector3(s.x, 0f, 0f);
			Vector3 u = q * new Vector3(0f, s.y, 0f);
			Vector3 f = q * new Vector3(0f, 0f, s.z);
			Matrix4x4 m = new Matrix4x4();
			m.m00 = r.x; m.m10 = r.y; m.m20 = r.z;
			m.m01 = u.x; m.m11 = u.y; m.m21 = u.z;
			m.m02 = f.x; m.m12 = f.y; m.m22 = f.z;
			m.m03 = pos.x; m.m13 = pos.y; m.m23 = pos.z;
			m.m33 = 1f;
			return m;
		}

		public Matrix4x4 transpose
		{
			get
			{
				Matrix4x4 t = new Matrix4x4();
				for (int row = 0; row < 4; row++)
					for (int col = 0; col < 4; col++)
						t[row, col] = this[col, row];
				return t;
			}
		}

		/// <summary>The inverse; a singular matrix gives Matrix4x4.zero, as in Unity.</summary>
		public Matrix4x4 inverse
		{
			get
			{
				// Gauss-Jordan elimination with partial pivoting, in double precision.
				double[,] a = new double[4, 8];
				// The elimination runs in double precision and the result is rounded to float only
				// at the end, so entries can differ in their last bits from Unity, which inverts
				// in float.
				for (int row = 0; row < 4; row++)
				{
					for (int col = 0; col < 4; col++)
						a[row, col] = this[row, col];
					a[row, row + 4] = 1.0;
				}
				for (int col = 0; col < 4; col++)
				{
					int pivot = col;
					for (int row = col + 1; row < 4; row++)
						if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col]))
							pivot = row;
					if (Math.Abs(a[pivot, col]) < 1e-12)
						return zero;
					if (pivot != col)
					{
						for (int k = 0; k < 8; k++)
						{
							double tmp = a[col, k];
							a[col, k] = a[pivot, k];
							a[pivot, k] = tmp;
						}
					}
					double div = a[col, col];
					for (int k = 0; k < 8; k++)
						a[col, k] /= div;
					for (int row = 0; row < 4; row++)
					{
						if (row == col)
							continue;
						double factor = a[row, col];
						if (factor == 0.0)
							continue;
						for (int k = 0; k < 8; k++)
							a[row, k] -= factor * a[col, k];
					}
				}
				Matrix4x4 inv = new Matrix4x4();
				for (int row = 0; row < 4; row++)
					for (int col = 0; col < 4; col++)
						inv[row, col] = (float)a[row, col + 4];
				return inv;
			}
		}

		public Vector3 MultiplyPoint(Vector3 v)
		{
			float px = m00 * v.x + m01 * v.y + m02 * v.z + m03;
			float py = m10 * v.x + m11 * v.y + m12 * v.z + m13;
			float pz = m20 * v.x + m21 * v.y + m22 * v.z + m23;
			float pw = m30 * v.x + m31 * v.y + m32 * v.z + m33;
			pw = 1f / pw;
			return new Vector3(px * pw, py * pw, pz * pw);
		}

		public Vector3 MultiplyPoint3x4(Vector3 v)
		{
			return new Vector3(
				m00 * v.x + m01 * v.y + m02 * v.z + m03,
				m10 * v.x + m11 * v.y + m12 * v.z + m13,
				m20 * v.x + m21 * v.y + m22 * v.z + m23);
		}

		public Vector3 MultiplyVector(Vector3 v)
		{
			return new Vector3(
				m00 * v.x + m01 * v.y + m02 * v.z,
				m10 * v.x + m11 * v.y + m12 * v.z,
				m20 * v.x + m21 * v.y + m22 * v.z);
		}

		public static Matrix4x4 operator *(Matrix4x4 lhs, Matrix4x4 rhs)
		{
			Matrix4x4 m = new Matrix4x4();
			for (int row = 0; row < 4; row++)
			{
				for (int col = 0; col < 4; col++)
				{
					float sum = 0f;
					for (int k = 0; k < 4; k++)
						sum += lhs[row, k] * rhs[k, col];
					m[row, col] = sum;
				}
			}
			return m;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture,
				"{0:F5}\t{1:F5}\t{2:F5}\t{3:F5}\n{4:F5}\t{5:F5}\t{6:F5}\t{7:F5}\n{8:F5}\t{9:F5}\t{10:F5}\t{11:F5}\n{12:F5}\t{13:F5}\t{14:F5}\t{15:F5}\n",
				m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33);
		}
	}
}
