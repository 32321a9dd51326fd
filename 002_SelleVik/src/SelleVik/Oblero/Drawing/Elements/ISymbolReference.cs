/*
 * Symbol reference element; adds nothing beyond the common element members.
 */
namespace SelleVik.Oblero.Drawing.Elements
{
	public interface ISymbolReference : IElement
	{
	}
}
