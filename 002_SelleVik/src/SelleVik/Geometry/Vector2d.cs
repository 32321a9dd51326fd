/*
 * A mutable 2D vector with length, angle, rotation, normalization, and parallel and perpendicular
 * tests. Angle returns radians in [0, 2π), measured counterclockwise from the positive X axis.
 * AngleTo is the counterclockwise turn from this vector to another. Dot and Cross work on
 * normalized copies, so they give the cosine and sine of the angle between the vectors rather than
 * scaled products.
 */
using System;
using System.Diagnostics;

namespace SelleVik.Geometry
{
	[DebuggerDisplay("Vector2d; X: {X}, Y: {Y}")]
	public class Vector2d
	{
		private double xComponent;

		private double yComponent;

		public static Vector2d Horizontal => new Vector2d(1.0, 0.0);

		public static Vector2d Vertical => new Vector2d(0.0, 1.0);

		public double X
		{
			get
			{
				return xComponent;
			}
			set
			{
				xComponent = value;
			}
		}

		public double Y
		{
			get
			{
				return yComponent;
			}
			set
			{
				yComponent = value;
			}
		}

		public bool IsValid => X != 0.0 || Y != 0.0;

		public double Angle
		{
			get
			{
				// Axis-aligned vectors are handled before Atan so there is no division by zero.
				// The zero vector has no angle and throws.
				if (X == 0.0)
				{
					if (Y > 0.0)
					{
						return Math.PI / 2.0;
					}
					if (Y < 0.0)
					{
						return Math.PI * 3.0 / 2.0;
					}
					throw new GeometryException(StringHelpers.DecodeBase64Text("VgBlAGMAdABvAHIAIABpAHMAIABuAG8AdAAgAHYAYQBsAGkAZAA="));
				}
				if (Y == 0.0)
				{
					if (X > 0.0)
					{
						return 0.0;
					}
					return Math.PI;
				}
				// Atan covers only -π/2 to π/2, so left-half vectors get π added and lower-right
				// ones get 2π added. Example: (-1,-1) gives π/4+π=5π/4, and (1,-1) gives
				// -π/4+2π=7π/4.
				double angle = Math.Atan(Y / X);
				if (X < 0.0)
				{
					angle += Math.PI;
				}
				else if (angle < 0.0)
				{
					angle += Math.PI * 2.0;
				}
				return angle;
			}
		}

		public double Length => Math.Sqrt(X * X + Y * Y);

		public Vector2d PerpendicularVector
		{
			get
			{
				return new Vector2d(0.0 - Y, X);
			}
		}

		public Vector2d()
			: this(0.0, 0.0)
		{
		}

		public Vector2d(Vector2d other)
			: this(other.X, other.Y)
		{
		}

		public Vector2d(Point2d from, Point2d to)
			: this(to.X - from.X, to.Y - from.Y)
		{
		}

		public Vector2d(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double AngleTo(Vector2d other)
		{
			// Example: from angle 3π/2 to angle 0 gives -3π/2, which wraps to π/2.
			double angle = other.Angle - Angle;
			if (angle < 0.0)
			{
				angle += Math.PI * 2.0;
			}
			return angle;
		}

		public bool IsUnitLength()
		{
			return IsUnitLength(Tolerance.Default);
		}

		public bool IsUnitLength(Tolerance tolerance)
		{
			return tolerance.IsZero(Length - 1.0);
		}

		public bool IsParallelTo(Vector2d other)
		{
			return IsParallelTo(other, Tolerance.Default);
		}

		public bool IsParallelTo(Vector2d other, Tolerance tolerance)
		{
			if (tolerance.IsZero(Cross(other)))
			{
				return true;
			}
			return false;
		}

		public bool IsPerpendicularTo(Vector2d other)
		{
			return IsPerpendicularTo(other, Tolerance.Default);
		}

		public bool IsPerpendicularTo(Vector2d other, Tolerance tolerance)
		{
			double angle = Math.Acos(Dot(other));
			if (tolerance.IsZero(angle - Math.PI / 2.0) || tolerance.IsZero(angle - Math.PI * 3.0 / 2.0))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only the linear part applies, because a vector is a displacement and translation does
		/// not move it.
		/// </summary>
		public void TransformBy(Matrix2d matrix)
		{
			double x = X;
			double y = Y;
			X = x * matrix[0, 0] + y * matrix[0, 1];
			Y = x * matrix[1, 0] + y * matrix[1, 1];
		}

		public void RotateBy(double angle)
		{
			double x = X;
			double y = Y;
			double sin = Math.Sin(angle);
			double cos = Math.Cos(angle);
			X = cos * x - sin * y;
			Y = sin * x + cos * y;
		}

		public void Invert()
		{
			X = 0.0 - X;
			Y = 0.0 - Y;
		}

		public void Normalize()
		{
			double length = Length;
			// Only an exactly zero length throws; no tolerance is used here.
			if (length == 0.0)
			{
				throw new GeometryException(StringHelpers.DecodeBase64Text("VQBuAGEAYgBsAGUAIAB0AG8AIABuAG8AcgBtAGEAbABpAHoAZQAsACAAdgBlAGMAdABvAHIAIABoAGEAcwAgAG4AbwAgAGwAZQBuAGcAdABoAA=="));
			}
			X /= length;
			Y /= length;
		}

		public Vector2d Normalized()
		{
			// A zero vector comes back as this same object rather than a copy, so modifying the
			// result modifies the original.
			if (Length > 0.0)
			{
				Vector2d unit = new Vector2d(this);
				unit.Normalize();
				return unit;
			}
			return this;
		}

		internal double Dot(Vector2d other)
		{
			Vector2d unit = Normalized();
			Vector2d otherUnit = other.Normalized();
			return unit.X * otherUnit.X + unit.Y * otherUnit.Y;
		}

		internal double Cross(Vector2d other)
		{
			Vector2d unit = Normalized();
			Vector2d otherUnit = other.Normalized();
			return unit.X * otherUnit.Y - unit.Y * otherUnit.X;
		}
	}
}
