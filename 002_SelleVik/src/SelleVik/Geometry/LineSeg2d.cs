/*
 * Segment stored as its start point, unit direction and the parameter of its end point.
 */
namespace SelleVik.Geometry
{
	public class LineSeg2d : LinearEnt2d
	{
		private readonly double endAlfa;

		public LineSeg2d(Point2d start, Point2d end)
			: base(start, new Vector2d(start, end))
		{
			// The direction is normalized, so endAlfa equals the segment length. Example: (0,0) to
			// (3,4) gives 5. Parameters from 0 to endAlfa, with tolerance at both ends, are on the
			// segment.
			if (!CalculateAlfa(end, Tolerance.Default, out var alfa))
			{
				throw new GeometryException(StringHelpers.DecodeBase64Text("VQBuAGEAYgBsAGUAIAB0AG8AIABkAGUAdABlAHIAbQBpAG4AZQAgAGEAbABmAGEAIABmAG8AcgAgAGUAbgBkAHAAbwBpAG4AdAA="));
			}
			endAlfa = alfa;
		}

		protected internal override bool IsOn(double alfa, Tolerance tolerance)
		{
			return (alfa > 0.0 || tolerance.IsZero(alfa)) && (alfa < endAlfa || tolerance.IsZero(alfa - endAlfa));
		}
	}
}
