/*
 * Application object for extensions; it stores the given context but exposes no members.
 */
using SelleVik.Oblero.Application;
using Context;

namespace ApplicationNamespace
{
	internal class ApplicationAdapter : IApplication
	{
		private readonly ApplicationContext context;

		internal ApplicationAdapter(ApplicationContext context)
		{
			this.context = context;
		}
	}
}
