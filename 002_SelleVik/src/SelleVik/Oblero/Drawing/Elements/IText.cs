/*
 * Text element base that text blocks extend; declares no members itself.
 */
namespace SelleVik.Oblero.Drawing.Elements
{
	public interface IText : IElement
	{
	}
}
