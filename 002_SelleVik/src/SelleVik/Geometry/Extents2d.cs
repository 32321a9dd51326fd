/*
 * Keeps an axis-aligned bounding box that grows as points or other extents are added. A flag marks
 * the box empty until the first point, which sets both corners to that point. Later points can
 * only widen the box. Width, Height, both Contains overloads and TransformBy throw
 * GeometryException while the box is empty.
 */
namespace SelleVik.Geometry
{
	public class Extents2d
	{
		private bool isEmpty = true;

		/// <summary>
		/// The corner fields are readonly references, but their coordinates change in place.
		/// LowerLeft and UpperRight return these same objects, so writing to them alters the box.
		/// </summary>
		private readonly Point2d lowerLeft = new Point2d();

		private readonly Point2d upperRight = new Point2d();

		public bool IsValid => !isEmpty;

		public Point2d LowerLeft => lowerLeft;

		public Point2d UpperRight => upperRight;

		public double Width
		{
			get
			{
				if (isEmpty)
				{
					throw new GeometryException(StringHelpers.DecodeBase64Text("SQBuAHYAYQBsAGkAZAAgAGUAeAB0AGUAbgB0AHMA"));
				}
				return UpperRight.X - LowerLeft.X;
			}
		}

		public double Height
		{
			get
			{
				if (isEmpty)
				{
					throw new GeometryException(StringHelpers.DecodeBase64Text("SQBuAHYAYQBsAGkAZAAgAGUAeAB0AGUAbgB0AHMA"));
				}
				return UpperRight.Y - LowerLeft.Y;
			}
		}

		public Extents2d()
		{
		}

		public Extents2d(Point2d first, Point2d second)
		{
			Add(first);
			Add(second);
		}

		public Extents2d(params Point2d[] points)
		{
			foreach (Point2d pt in points)
			{
				Add(pt);
			}
		}

		public void Add(Point2d pt)
		{
			if (isEmpty)
			{
				lowerLeft.X = pt.X;
				lowerLeft.Y = pt.Y;
				upperRight.X = pt.X;
				upperRight.Y = pt.Y;
				isEmpty = false;
				return;
			}
			// Example: box (0,0)-(2,2) plus point (3,-1) becomes (0,-1)-(3,2).
			if (lowerLeft.X > pt.X)
			{
				lowerLeft.X = pt.X;
			}
			if (lowerLeft.Y > pt.Y)
			{
				lowerLeft.Y = pt.Y;
			}
			if (upperRight.X < pt.X)
			{
				upperRight.X = pt.X;
			}
			if (upperRight.Y < pt.Y)
			{
				upperRight.Y = pt.Y;
			}
		}

		public void Add(Extents2d extents)
		{
			Add(extents.LowerLeft);
			Add(extents.UpperRight);
		}

		public bool Contains(Point2d pt)
		{
			if (isEmpty)
			{
				throw new GeometryException(StringHelpers.DecodeBase64Text("RQB4AHQAZQBuAHQAcwAgAGEAcgBlACAAbgBvAHQAIAB2AGEAbABpAGQA"));
			}
			// Points on the boundary count as inside, because only strict comparisons reject a
			// point.
			if (pt.X < lowerLeft.X || pt.Y < lowerLeft.Y || pt.X > upperRight.X || pt.Y > upperRight.Y)
			{
				return false;
			}
			return true;
		}

		public bool Contains(Extents2d extents)
		{
			if (isEmpty)
			{
				throw new GeometryException(StringHelpers.DecodeBase64Text("RQB4AHQAZQBuAHQAcwAgAGEAcgBlACAAbgBvAHQAIAB2AGEAbABpAGQA"));
			}
			return Contains(extents.LowerLeft) && Contains(extents.UpperRight);
		}

		public void TransformBy(Matrix2d matrix)
		{
			if (isEmpty)
			{
				throw new GeometryException(StringHelpers.DecodeBase64Text("RQB4AHQAZQBuAHQAcwAgAGEAcgBlACAAbgBvAHQAIAB2AGEAbABpAGQA"));
			}
			// All four corners are transformed because a rotation can move any of them to an
			// extreme. Clones are needed because Add writes into lowerLeft and upperRight while
			// the loop runs. Clearing isEmpty makes the first transformed corner restart the box.
			Point2d[] corners = { lowerLeft.Clone(), upperRight.Clone(), new Point2d(lowerLeft.X, upperRight.Y), new Point2d(upperRight.X, lowerLeft.Y) };
			isEmpty = true;
			foreach (Point2d pt in corners)
			{
				pt.TransformBy(matrix);
				Add(pt);
			}
		}
	}
}
