/*
 * What an extension receives: the application handle and its drawing.
 */
using SelleVik.Oblero.Application;
using SelleVik.Oblero.Drawing;

namespace SelleVik.Oblero
{
	public interface IContext
	{
		IApplication Application { get; }

		IDrawing Drawing { get; }
	}
}
