/*
 * Element kinds; the host reports each as its int value, 0 to 4.
 */
namespace SelleVik.Oblero.Drawing.Elements
{
	public enum ElementType
	{
		ArcSegment,
		Dimension,
		Rectangle,
		SymbolReference,
		TextBlock
	}
}
