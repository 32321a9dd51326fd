/*
 * Tests the drawing model against an in-memory host built from element lines. Elements must come
 * back in host order with matching interfaces, and arc points and flags must be read and written
 * through the native table. Missing points or a changed element type must raise DrawingException.
 */
using System.Linq;
using Context;
using Host;
using SelleVik.Geometry;
using SelleVik.Oblero.Drawing;
using SelleVik.Oblero.Drawing.Elements;
using Xunit;
using static Tests.GeometryTests;

namespace Tests
{
	public class DrawingTests
	{
		/// <summary>
		/// Builds a new context on each call, so a re-read shows what the host now holds and does
		/// not reuse earlier wrapper objects.
		/// </summary>
		private static IArcSegment[] Arcs(StandInHost host)
		{
			return new ApplicationContext(host.Api).Drawing.Elements.OfType<IArcSegment>().ToArray();
		}

		[Fact]
		public void ArcSegmentIsReadAndEditedThroughTheHost()
		{
			// In the third arc the last three points all sit at (2,0), and the test expects that
			// arc to report a full circle.
			StandInHost host = new StandInHost(new[]
			{
				"TextBlock 1 0 7 7",
				"ArcSegment 0 1 0 0 5 0 5 0 0 5",
				"ArcSegment 0 0 0 0 2 0 2 0 2 0"
			});
			ApplicationContext context = new ApplicationContext(host.Api);
			IElement[] elements = context.Drawing.Elements.ToArray();
			IArcSegment arc = (IArcSegment)elements[1];
			AssertPoint(5, 0, arc.RadiusPoint);
			// Reading the text block's Selected makes index 0 current on the host, so the arc
			// reads that follow only pass if each arc call makes its own index current again
			// first.
			Assert.True(elements[0].Selected);
			AssertPoint(5, 0, arc.StartAnglePoint);
			AssertPoint(0, 5, arc.EndAnglePoint);
			Assert.True(arc.IsCCW);
			Assert.False(arc.IsFullCircle);
			Assert.True(((IArcSegment)elements[2]).IsFullCircle);

			arc.RadiusPoint = new Point2d(3, 4);
			arc.IsCCW = false;
			// The edits changed the host's element list, so a context built afterwards reads the
			// new radius point and the cleared flag.
			IArcSegment again = Arcs(host)[0];
			AssertPoint(3, 4, again.RadiusPoint);
			Assert.False(again.IsCCW);
		}

		[Fact]
		public void ArcSegmentThrowsForMissingPointsAndChangedElements()
		{
			StandInHost host = new StandInHost(new[] { "ArcSegment 0 0 0 0 5 0" });
			IArcSegment arc = Arcs(host)[0];
			// This arc has only two points, so the host finds no end point and both the read and
			// the write throw.
			Assert.Throws<DrawingException>(() => arc.EndAnglePoint);
			Assert.Throws<DrawingException>(() => arc.EndAnglePoint = new Point2d(1, 1));
			// Now the host reports Rectangle (2) for index 0, which no longer matches the arc's
			// type, so the type check throws.
			host.Elements[0].Type = ElementType.Rectangle;
			Assert.Throws<DrawingException>(() => arc.RadiusPoint);
		}

		[Fact]
		public void ElementsAreHandedOutByTypeInTheHostsOrder()
		{
			StandInHost host = new StandInHost(new[]
			{
				"Rectangle 0 0", "TextBlock 0 0", "ArcSegment 0 0", "SymbolReference 0 0", "Dimension 0 0"
			});
			IElement[] elements = new ApplicationContext(host.Api).Drawing.Elements.ToArray();
			Assert.Equal(new[] { ElementType.Rectangle, ElementType.TextBlock, ElementType.ArcSegment, ElementType.SymbolReference, ElementType.Dimension }, elements.Select(e => e.Type).ToArray());
			Assert.IsAssignableFrom<IRectangle>(elements[0]);
			Assert.IsAssignableFrom<ITextBlock>(elements[1]);
			Assert.IsAssignableFrom<IArcSegment>(elements[2]);
			Assert.IsAssignableFrom<ISymbolReference>(elements[3]);
			Assert.IsAssignableFrom<IDimension>(elements[4]);
		}
	}
}
