/*
 * Application handle given to extensions; it declares no members.
 */
namespace SelleVik.Oblero.Application
{
	public interface IApplication
	{
	}
}
