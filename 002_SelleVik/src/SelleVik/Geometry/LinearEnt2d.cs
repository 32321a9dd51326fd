/*
 * Shared base for lines, rays and segments, each held as a base point and a normalized direction.
 * A point on one is base + alfa·direction. CalculateAlfa recovers alfa for a point and checks that
 * the point lies on the infinite line. Subclasses then restrict the allowed alfa through the
 * abstract IsOn overload, and IntersectWith relies on both checks.
 */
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
			double dx = pt.X - basePoint.X;
			double dy = pt.Y - basePoint.Y;
			// A zero component would make its division meaningless. In that case the other axis
			// gives alfa and the zero axis must show no offset; otherwise both axes must give the
			// same alfa. Example: base (0,0), direction (0.6,0.8) and point (3,4) give 5 on both
			// axes.
			if (unitDirection.X == 0.0)
			{
				alfa = dy / unitDirection.Y;
				if (!tolerance.IsZero(dx))
				{
					return false;
				}
			}
			else if (unitDirection.Y == 0.0)
			{
				alfa = dx / unitDirection.X;
				if (!tolerance.IsZero(dy))
				{
					return false;
				}
			}
			else
			{
				alfa = dx / unitDirection.X;
				double yAlfa = dy / unitDirection.Y;
				if (!tolerance.IsZero(alfa - yAlfa))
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
			double cross = unitDirection.Cross(other.unitDirection);
			// Parallel directions within tolerance return null. Otherwise otherAlfa is where the
			// other entity meets this one's line, and that point must pass both entities' range
			// checks.
			if (tolerance.IsZero(cross))
			{
				return null;
			}
			double otherAlfa = (other.basePoint.Y * unitDirection.X - basePoint.Y * unitDirection.X - other.basePoint.X * unitDirection.Y + basePoint.X * unitDirection.Y) / (0.0 - cross);
			double x = other.basePoint.X + otherAlfa * other.unitDirection.X;
			double y = other.basePoint.Y + otherAlfa * other.unitDirection.Y;
			Point2d intersection = new Point2d(x, y);
			if (other.IsOn(otherAlfa, tolerance) && IsOn(intersection, tolerance))
			{
				return intersection;
			}
			return null;
		}
	}
}
