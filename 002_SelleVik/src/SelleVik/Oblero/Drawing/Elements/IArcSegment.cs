/*
 * Arc element with a counter-clockwise flag and three defining points, all writable, plus a
 * read-only full-circle check.
 */
using SelleVik.Geometry;

namespace SelleVik.Oblero.Drawing.Elements
{
	public interface IArcSegment : IElement
	{
		bool IsCCW { get; set; }

		Point2d RadiusPoint { get; set; }

		Point2d StartAnglePoint { get; set; }

		Point2d EndAnglePoint { get; set; }

		bool IsFullCircle { get; }
	}
}
