/*
 * Checks the 2D geometry types: vector angles and relations, point distance, matrix composition
 * and inversion, how extents grow and transform, and how segments, rays and lines intersect and
 * contain points. A zero vector, empty extents and a singular matrix each raise GeometryException.
 * AssertPoint is shared with the drawing tests.
 */
using System;
using SelleVik.Geometry;
using Xunit;

namespace Tests
{
	public class GeometryTests
	{
		/// <summary>
		/// Compares each coordinate to 10 decimal places, so small rounding errors from
		/// trigonometry still pass.
		/// </summary>
		internal static void AssertPoint(double x, double y, Point2d pt)
		{
			Assert.Equal(x, pt.X, 10);
			Assert.Equal(y, pt.Y, 10);
		}

		[Fact]
		public void PointsAndVectors()
		{
			// The asserts pin Angle as measured counter-clockwise from +x within 0 to 2π. For
			// example, (0,-1) gives 3π/2, not -π/2.
			Assert.Equal(0.0, new Vector2d(1, 0).Angle, 10);
			Assert.Equal(Math.PI / 2, new Vector2d(0, 1).Angle, 10);
			Assert.Equal(Math.PI, new Vector2d(-1, 0).Angle, 10);
			Assert.Equal(Math.PI * 3 / 2, new Vector2d(0, -1).Angle, 10);
			Assert.Equal(Math.PI / 4, new Vector2d(1, 1).Angle, 10);
			Assert.Equal(Math.PI * 3 / 4, new Vector2d(-1, 1).Angle, 10);
			Assert.Equal(Math.PI * 5 / 4, new Vector2d(-1, -1).Angle, 10);
			Assert.Equal(Math.PI * 7 / 4, new Vector2d(1, -1).Angle, 10);
			Assert.Throws<GeometryException>(() => new Vector2d().Angle);
			// Here (0,-1) against the horizontal gives π/2, not the 3π/2 that its own Angle
			// reports.
			Assert.Equal(Math.PI / 2, new Vector2d(0, -1).AngleTo(Vector2d.Horizontal), 10);
			Assert.True(new Vector2d(1, 1).IsParallelTo(new Vector2d(2, 2)));
			// Opposite directions also count as parallel.
			Assert.True(new Vector2d(1, 1).IsParallelTo(new Vector2d(-1, -1)));
			Assert.False(new Vector2d(1, 0).IsParallelTo(new Vector2d(1, 1)));
			Assert.True(new Vector2d(1, 1).IsPerpendicularTo(new Vector2d(-1, 1)));
			Assert.False(new Vector2d(1, 1).IsPerpendicularTo(new Vector2d(1, 0)));
			Assert.Throws<GeometryException>(() => new Vector2d().Normalize());
			Assert.True(Vector2d.Horizontal.IsValid);
			Assert.False(new Vector2d().IsValid);
			// From (1,1) to (4,5) the offsets are 3 and 4, so the distance is 5.
			Assert.Equal(5.0, new Point2d(1, 1).DistanceTo(new Point2d(4, 5)), 10);
		}

		[Fact]
		public void Matrices()
		{
			Point2d pt = new Point2d(2, 1);
			// Rotating 90° about (1,1) turns the offset (1,0) into (0,1), which gives (1,2).
			pt.TransformBy(Matrix2d.FromRotation(Math.PI / 2, new Point2d(1, 1)));
			AssertPoint(1, 2, pt);

			Matrix2d matrix = Matrix2d.FromTranslation(new Vector2d(3, -2));
			// (1,1) maps to (5,1), so the scale applies first, giving (2,3), and the translation
			// then gives (5,1). Translating first would have given (8,-3).
			matrix.MultiplyWith(Matrix2d.FromScale(2, 3));
			pt = new Point2d(1, 1);
			pt.TransformBy(matrix);
			AssertPoint(5, 1, pt);
			// The inverse takes (5,1) back to (1,1).
			matrix.Invert();
			pt.TransformBy(matrix);
			AssertPoint(1, 1, pt);

			// Scaling by 0 collapses every point to the origin, so the matrix is singular and
			// cannot be inverted.
			Matrix2d singular = Matrix2d.FromScale(0);
			Assert.True(singular.IsSingular());
			Assert.False(matrix.IsSingular());
			Assert.Throws<GeometryException>(() => singular.Invert());
			// The index [2,2] shows these 2D matrices carry a third row and column.
			Assert.Equal(1.0, Matrix2d.Identity[2, 2]);
		}

		[Fact]
		public void Extents()
		{
			Extents2d extents = new Extents2d(new Point2d(1, 2), new Point2d(4, 0));
			// Corners (1,2) and (4,0) span (1,0) to (4,2). Adding (-1,3) widens this to (-1,0) to
			// (4,3), giving width 5 and height 3.
			extents.Add(new Point2d(-1, 3));
			AssertPoint(-1, 0, extents.LowerLeft);
			AssertPoint(4, 3, extents.UpperRight);
			Assert.Equal(5.0, extents.Width);
			Assert.Equal(3.0, extents.Height);
			Assert.True(extents.Contains(new Point2d(0, 1)));
			Assert.False(extents.Contains(new Point2d(5, 1)));
			Assert.True(extents.Contains(new Extents2d(new Point2d(0, 0), new Point2d(2, 2))));
			Assert.False(extents.Contains(new Extents2d(new Point2d(0, 0), new Point2d(5, 1))));

			Extents2d rotated = new Extents2d(new Point2d(0, 0), new Point2d(1, 1));
			// At 45° the corners (1,0), (0,1) and (1,1) move to (√0.5,√0.5), (-√0.5,√0.5) and
			// (0,√2), and the origin stays fixed, so the new box bounds these points.
			rotated.TransformBy(Matrix2d.FromRotation(Math.PI / 4));
			AssertPoint(-Math.Sqrt(0.5), 0, rotated.LowerLeft);
			AssertPoint(Math.Sqrt(0.5), Math.Sqrt(2), rotated.UpperRight);

			// Default extents hold no points, so both measuring them and testing containment
			// throw.
			Extents2d empty = new Extents2d();
			Assert.False(empty.IsValid);
			Assert.Throws<GeometryException>(() => empty.Width);
			Assert.Throws<GeometryException>(() => empty.Contains(new Point2d(0, 0)));
		}

		[Fact]
		public void LinearEntities()
		{
			LineSeg2d falling = new LineSeg2d(new Point2d(0, 4), new Point2d(4, 0));
			AssertPoint(2, 2, new LineSeg2d(new Point2d(0, 0), new Point2d(4, 4)).IntersectWith(falling));
			// This segment stops at (1,1), short of the crossing at (2,2), so the result is null.
			Assert.Null(new LineSeg2d(new Point2d(0, 0), new Point2d(1, 1)).IntersectWith(falling));

			LineSeg2d upright = new LineSeg2d(new Point2d(3, -1), new Point2d(3, 1));
			AssertPoint(3, 0, new Ray2d(new Point2d(0, 0), Vector2d.Horizontal).IntersectWith(upright));
			// A ray starting at x=5 and pointing toward +x never reaches x=3.
			Assert.Null(new Ray2d(new Point2d(5, 0), Vector2d.Horizontal).IntersectWith(upright));
			// The two lines run parallel, so no single intersection exists.
			Assert.Null(new Line2d(new Point2d(0, 0), new Vector2d(1, 1)).IntersectWith(new Line2d(new Point2d(0, 1), new Vector2d(2, 2))));

			LineSeg2d segment = new LineSeg2d(new Point2d(0, 0), new Point2d(10, 0));
			Assert.True(segment.IsOn(new Point2d(4, 0)));
			// (12,0) lies on the carrier line but beyond the segment's end at x=10.
			Assert.False(segment.IsOn(new Point2d(12, 0)));
			Assert.False(segment.IsOn(new Point2d(4, 3)));
			Assert.False(new LineSeg2d(new Point2d(0, 0), new Point2d(0, 10)).IsOn(new Point2d(5, 5)));
		}
	}
}
