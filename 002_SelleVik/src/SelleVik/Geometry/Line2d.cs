/*
 * Infinite line through a point along a direction, so every parameter value lies on it.
 */
namespace SelleVik.Geometry
{
	public class Line2d : LinearEnt2d
	{
		public Line2d(Point2d pt, Vector2d direction)
			: base(pt, direction)
		{
		}

		protected internal override bool IsOn(double alfa, Tolerance tolerance)
		{
			return true;
		}
	}
}
