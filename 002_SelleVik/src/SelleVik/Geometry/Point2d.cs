/*
 * A mutable 2D point with in-place translation and affine transformation, and equality within a
 * tolerance. Origin returns a new point on every access. IsEqualTo treats two points as equal when
 * their distance is below the tolerance, which is 1e-10 by default.
 */
using System.Diagnostics;

namespace SelleVik.Geometry
{
	[DebuggerDisplay("Point2d; X: {X}, Y: {Y}")]
	public class Point2d
	{
		private double xCoordinate;

		private double yCoordinate;

		public static Point2d Origin => new Point2d(0.0, 0.0);

		public double X
		{
			get
			{
				return xCoordinate;
			}
			set
			{
				xCoordinate = value;
			}
		}

		public double Y
		{
			get
			{
				return yCoordinate;
			}
			set
			{
				yCoordinate = value;
			}
		}

		public Point2d()
			: this(0.0, 0.0)
		{
		}

		public Point2d(double x, double y)
		{
			X = x;
			Y = y;
		}

		public Point2d(Point2d other)
			: this(other.X, other.Y)
		{
		}

		public void Add(Vector2d vector)
		{
			X += vector.X;
			Y += vector.Y;
		}

		public Point2d Clone()
		{
			return new Point2d(this);
		}

		public void TransformBy(Matrix2d matrix)
		{
			// Applies the full matrix including translation, unlike Vector2d.TransformBy. The old
			// coordinates are saved because X is overwritten before Y is computed.
			double x = X;
			double y = Y;
			X = x * matrix[0, 0] + y * matrix[0, 1] + matrix[0, 2];
			Y = x * matrix[1, 0] + y * matrix[1, 1] + matrix[1, 2];
		}

		public Vector2d ToVector()
		{
			return new Vector2d(X, Y);
		}

		public double DistanceTo(Point2d other)
		{
			return new Vector2d(this, other).Length;
		}

		public bool IsEqualTo(Point2d other)
		{
			return IsEqualTo(other, Tolerance.Default);
		}

		public bool IsEqualTo(Point2d other, Tolerance tolerance)
		{
			return tolerance.IsZero(DistanceTo(other));
		}
	}
}
