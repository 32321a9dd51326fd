/*
 * An affine 2D transform held as a 3x3 array whose bottom row stays 0,0,1; it starts as identity
 * and changes in place. Factory methods build rotation, translation and scale matrices.
 * MultiplyWith replaces this matrix with this times other, so the matrix multiplied in last is the
 * first one applied to a point. Determinant and Invert use only the 2x2 linear part and the
 * translation column.
 */
using System;

namespace SelleVik.Geometry
{
	public class Matrix2d
	{
		private readonly double[,] values;

		/// <summary>
		/// Indices are row then column. The translation lives in column 2, which is where
		/// Point2d.TransformBy reads it.
		/// </summary>
		public double this[int i, int j]
		{
			get
			{
				return values[i, j];
			}
			set
			{
				values[i, j] = value;
			}
		}

		/// <summary>
		/// Each access returns a new matrix, so changing one never affects later uses.
		/// </summary>
		public static Matrix2d Identity => new Matrix2d();

		public Matrix2d()
		{
			values = new double[3, 3];
			values[0, 0] = 1.0;
			values[1, 1] = 1.0;
			values[2, 2] = 1.0;
		}

		private void CopyFrom(double[,] source)
		{
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					values[i, j] = source[i, j];
				}
			}
		}

		/// <summary>
		/// Counterclockwise rotation about the origin by an angle in radians. For π/2, the point
		/// (1,0) maps to (0,1).
		/// </summary>
		public static Matrix2d FromRotation(double angle)
		{
			Matrix2d matrix2d = new Matrix2d();
			double sin = Math.Sin(angle);
			double cos = Math.Cos(angle);
			matrix2d.values[0, 0] = cos;
			matrix2d.values[0, 1] = 0.0 - sin;
			matrix2d.values[1, 0] = sin;
			matrix2d.values[1, 1] = cos;
			return matrix2d;
		}

		/// <summary>
		/// Builds T(center)·R·T(-center), so a point is shifted to put center at the origin,
		/// rotated, then shifted back. Example: angle π about (1,0) maps (2,0) to (0,0). The vector
		/// from ToVector is inverted in place after its first use.
		/// </summary>
		public static Matrix2d FromRotation(double angle, Point2d center)
		{
			Matrix2d matrix2d = new Matrix2d();
			Vector2d vector2d = center.ToVector();
			matrix2d.MultiplyWith(FromTranslation(vector2d));
			matrix2d.MultiplyWith(FromRotation(angle));
			vector2d.Invert();
			matrix2d.MultiplyWith(FromTranslation(vector2d));
			return matrix2d;
		}

		public static Matrix2d FromTranslation(Vector2d translation)
		{
			Matrix2d matrix2d = new Matrix2d();
			matrix2d.values[0, 2] = translation.X;
			matrix2d.values[1, 2] = translation.Y;
			return matrix2d;
		}

		public static Matrix2d FromScale(double scale)
		{
			return FromScale(scale, scale);
		}

		public static Matrix2d FromScale(double scaleX, double scaleY)
		{
			Matrix2d matrix2d = new Matrix2d();
			matrix2d.values[0, 0] = matrix2d.values[0, 0] * scaleX;
			matrix2d.values[1, 1] = matrix2d.values[1, 1] * scaleY;
			return matrix2d;
		}

		public void MultiplyWith(Matrix2d other)
		{
			double[,] left = this.values;
			double[,] right = other.values;
			// Both bottom rows are taken as 0,0,1, so only the affine terms are computed, and
			// left's translation is added unscaled.
			double[,] result = new double[3, 3]
			{
				{
					left[0, 0] * right[0, 0] + left[0, 1] * right[1, 0],
					left[0, 0] * right[0, 1] + left[0, 1] * right[1, 1],
					left[0, 0] * right[0, 2] + left[0, 1] * right[1, 2] + left[0, 2]
				},
				{
					left[1, 0] * right[0, 0] + left[1, 1] * right[1, 0],
					left[1, 0] * right[0, 1] + left[1, 1] * right[1, 1],
					left[1, 0] * right[0, 2] + left[1, 1] * right[1, 2] + left[1, 2]
				},
				{
					0.0,
					0.0,
					1.0
				}
			};
			// The product is built in a separate array because left is this matrix's own array.
			// Writing entries directly would overwrite terms that are still needed.
			CopyFrom(result);
		}

		public bool IsUniformScaled()
		{
			return IsUniformScaled(Tolerance.Default);
		}

		public bool IsUniformScaled(Tolerance tolerance)
		{
			// Compares the lengths of the linear part's two rows within tolerance. A rotation with
			// uniform scale passes, while FromScale(2,3) fails.
			double firstRowLength = Math.Sqrt(values[0, 0] * values[0, 0] + values[0, 1] * values[0, 1]);
			double secondRowLength = Math.Sqrt(values[1, 0] * values[1, 0] + values[1, 1] * values[1, 1]);
			return tolerance.IsZero(firstRowLength - secondRowLength);
		}

		public bool IsSingular()
		{
			return IsSingular(Tolerance.Default);
		}

		public bool IsSingular(Tolerance tolerance)
		{
			return tolerance.IsZero(Determinant());
		}

		public void Invert()
		{
			// A determinant within Tolerance.Default of zero raises GeometryException. The result
			// is the inverse of the 2x2 part, with the translation set to minus that inverse times
			// the old translation.
			double determinant = Determinant();
			if (Tolerance.Default.IsZero(determinant))
			{
				throw new GeometryException(StringHelpers.DecodeBase64Text("VQBuAGEAYgBsAGUAIAB0AG8AIABpAG4AdgBlAHIAdAAgAG0AYQB0AHIAaQB4AA=="));
			}
			double reciprocal = 1.0 / determinant;
			double[,] m = this.values;
			double[,] result = new double[3, 3]
			{
				{
					m[1, 1] * reciprocal,
					(0.0 - m[0, 1]) * reciprocal,
					(m[0, 1] * m[1, 2] - m[0, 2] * m[1, 1]) * reciprocal
				},
				{
					(0.0 - m[1, 0]) * reciprocal,
					m[0, 0] * reciprocal,
					(m[0, 2] * m[1, 0] - m[0, 0] * m[1, 2]) * reciprocal
				},
				{
					0.0,
					0.0,
					1.0
				}
			};
			CopyFrom(result);
		}

		private double Determinant()
		{
			return values[0, 0] * values[1, 1] - values[0, 1] * values[1, 0];
		}
	}
}
