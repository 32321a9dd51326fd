/*
 * Drawing view that hands out all of its elements as one sequence.
 */
using System.Collections.Generic;
using SelleVik.Oblero.Drawing.Elements;

namespace SelleVik.Oblero.Drawing
{
	public interface IDrawing
	{
		IEnumerable<IElement> Elements { get; }
	}
}
