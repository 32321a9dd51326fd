/*
 * Absolute epsilon for comparisons, 1e-10 unless given. IsZero is strict, so a value exactly equal
 * to epsilon is not zero.
 */
using System;

namespace SelleVik.Geometry
{
	public class Tolerance
	{
		public static readonly Tolerance Default;

		private double epsilon = 1E-10;

		static Tolerance()
		{
			Default = new Tolerance();
		}

		public Tolerance()
		{
		}

		public Tolerance(double tolerance)
		{
			epsilon = tolerance;
		}

		public bool IsZero(double value)
		{
			return Math.Abs(value) < epsilon;
		}
	}
}
