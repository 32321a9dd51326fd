namespace SelleVik.Geometry
{
	public abstract class LinearEnt2d : Curve2d
	{
		private readonly Point2d basePoint;

		private readonly Vector2d unitDirection;

		protected internal abstract bool IsOn(double alfa, Tolerance tolerance);

		public LinearEnt2d(Point2d pt, Vector2d direction)
		{
			basePoint = pt;
			unitDirection = direction.Normalized();
		}

		protected bool CalculateAlfa(Point2d pt, Tolerance tolerance, out double alfa)
		{
			double num = pt.X - basePoint.X;
			double num2 = pt.Y - basePoint.Y;
			if (unitDirection.X == 0.0)
			{
				alfa = num2 / unitDirection.Y;
				if (!tolerance.IsZero(num))
				{
					return false;
				}
			}
			else if (unitDirection.Y == 0.0)
			{
				alfa = num / unitDirection.X;
				if (!tolerance.IsZero(num2))
				{
					return false;
				}
			}
			else
			{
				alfa = num / unitDirection.X;
				double num3 = num2 / unitDirection.Y;
				if (!tolerance.IsZero(alfa - num3))
				{
					return false;
				}
			}
			return true;
		}

		public bool IsOn(Point2d pt)
		{
			return IsOn(pt, Tolerance.Default);
		}

		public bool IsOn(Point2d pt, Tolerance tolerance)
		{
			double alfa;
			if (!CalculateAlfa(pt, tolerance, out alfa))
			{
				return false;
			}
			return IsOn(alfa, tolerance);
		}

		public Point2d IntersectWith(LinearEnt2d other)
		{
			return IntersectWith(other, Tolerance.Default);
		}

		public Point2d IntersectWith(LinearEnt2d other, Tolerance tolerance)
		{
			double num = unitDirection.Cross(other.unitDirection);
			if (tolerance.IsZero(num))
			{
				return null;
			}
			double num2 = (other.basePoint.Y * unitDirection.X - basePoint.Y * unitDirection.X - other.basePoint.X * unitDirection.Y + basePoint.X * unitDirection.Y) / (0.0 - num);
			double x = other.basePoint.X + num2 * other.unitDirection.X;
			double y = other.basePoint.Y + num2 * other.unitDirection.Y;
			Point2d val = new Point2d(x, y);
			if (other.IsOn(num2, tolerance) && IsOn(val, tolerance))
			{
				return val;
			}
			return null;
		}
	}
}
