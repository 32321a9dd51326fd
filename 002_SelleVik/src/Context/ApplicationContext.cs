/*
 * Bundles one native API handle with the application and drawing adapters that an extension
 * receives through IContext. The handle is wrapped in a NativeInvoker before the adapters are
 * built with this context. An adapter that calls GetNativeApi while it is being constructed
 * therefore already gets it. All three objects stay fixed for the context's lifetime.
 */
using System;
using ApplicationNamespace;
using SelleVik.Oblero;
using SelleVik.Oblero.Application;
using SelleVik.Oblero.Drawing;
using DrawingModel;
using NativeDrawing;

namespace Context
{
	internal class ApplicationContext : IContext
	{
		private readonly NativeInvoker nativeApi;

		private readonly ApplicationAdapter application;

		private readonly DrawingImpl drawing;

		internal ApplicationContext(IntPtr api)
		{
			nativeApi = new NativeInvoker(api);
			application = new ApplicationAdapter(this);
			drawing = new DrawingImpl(this);
		}

		internal NativeInvoker GetNativeApi()
		{
			return nativeApi;
		}

		public IApplication Application
		{
			get
			{
				return application;
			}
		}

		public IDrawing Drawing
		{
			get
			{
				return drawing;
			}
		}
	}
}
