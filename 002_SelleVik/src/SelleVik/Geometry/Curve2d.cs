/*
 * Empty abstract base for two-dimensional curves that only subclasses can construct.
 */
namespace SelleVik.Geometry
{
	public abstract class Curve2d
	{
		protected Curve2d()
		{
		}
	}
}
