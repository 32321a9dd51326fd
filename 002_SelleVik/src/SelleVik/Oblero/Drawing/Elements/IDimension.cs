/*
 * Dimension element; adds nothing beyond the members every element has.
 */
namespace SelleVik.Oblero.Drawing.Elements
{
	public interface IDimension : IElement
	{
	}
}
