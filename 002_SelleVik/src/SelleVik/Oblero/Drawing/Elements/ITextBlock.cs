/*
 * Text block element; a text element with no members of its own.
 */
namespace SelleVik.Oblero.Drawing.Elements
{
	public interface ITextBlock : IText
	{
	}
}
