/*
 * Loads an assembly from a file, creates the first exported non-abstract type that implements
 * IExtension, and runs it with a new ApplicationContext around the native handle. Run returns
 * false when the assembly has no such type.
 */
using System;
using System.Reflection;
using SelleVik.Oblero;
using Context;

namespace SelleVik.Extensions
{
	public abstract class Extension : IExtension
	{
		private static readonly Type extensionType;

		static Extension()
		{
			extensionType = typeof(IExtension);
		}

		public abstract void Execute(IContext context);

		public static bool Run(string assemblyFile, IntPtr api)
		{
			Assembly assembly = Assembly.LoadFrom(assemblyFile);
			IExtension extension = null;
			Type[] exportedTypes = assembly.GetExportedTypes();
			foreach (Type type in exportedTypes)
			{
				// The interface itself is abstract, so it is skipped. The chosen type needs a
				// public parameterless constructor for Activator.CreateInstance.
				if (extensionType.IsAssignableFrom(type) && !type.IsAbstract)
				{
					extension = (IExtension)Activator.CreateInstance(type);
					break;
				}
			}
			if (extension != null)
			{
				ApplicationContext context = new ApplicationContext(api);
				extension.Execute(context);
				return true;
			}
			return false;
		}
	}
}
