/*
 * Half-line from its base point: parameters at or after zero, within tolerance, lie on it.
 */
namespace SelleVik.Geometry
{
	public class Ray2d : LinearEnt2d
	{
		public Ray2d(Point2d pt, Vector2d direction)
			: base(pt, direction)
		{
		}

		protected internal override bool IsOn(double alfa, Tolerance tolerance)
		{
			return alfa >= 0.0 || tolerance.IsZero(alfa);
		}
	}
}
