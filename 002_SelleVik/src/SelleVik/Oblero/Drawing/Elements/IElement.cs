/*
 * Common element view: its kind and whether the host shows it selected.
 */
namespace SelleVik.Oblero.Drawing.Elements
{
	public interface IElement
	{
		ElementType Type { get; }

		bool Selected { get; }
	}
}
