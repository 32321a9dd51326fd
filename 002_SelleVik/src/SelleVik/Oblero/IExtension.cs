/*
 * Entry point an extension implements; it takes the host context.
 */
namespace SelleVik.Oblero
{
	public interface IExtension
	{
		void Execute(IContext context);
	}
}
