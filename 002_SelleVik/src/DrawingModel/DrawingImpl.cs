/*
 * Turns the host's element table into typed element objects. Each read of Elements asks the native
 * API for the element count and then for the type at each index. It builds a fresh wrapper for
 * each index that holds only the context and that index, so the wrappers point at host positions
 * rather than holding copied data.
 */
using System.Collections.Generic;
using SelleVik.Oblero.Drawing;
using SelleVik.Oblero.Drawing.Elements;
using ArcSegmentNamespace;
using Context;
using DimensionNamespace;
using ElementBaseNamespace;
using NativeDrawing;
using RectangleNamespace;
using SymbolReferenceNamespace;
using TextBlockNamespace;

namespace DrawingModel
{
	internal class DrawingImpl : IDrawing
	{
		private readonly ApplicationContext context;

		internal DrawingImpl(ApplicationContext context)
		{
			this.context = context;
		}

		public IEnumerable<IElement> Elements
		{
			get
			{
				NativeInvoker nativeApi = context.GetNativeApi();
				List<IElement> elements = new List<IElement>();
				int count = nativeApi.GetElementCount();
				for (int i = 0; i < count; i++)
				{
					elements.Add(CreateElement((ElementType)nativeApi.GetElementType(i), i));
				}
				return elements;
			}
		}

		private ElementBase CreateElement(ElementType type, int index)
		{
			switch (type)
			{
			case ElementType.ArcSegment:
				return new ArcSegmentElement(context, index);
			case ElementType.Dimension:
				return new DimensionElement(context, index);
			case ElementType.Rectangle:
				return new RectangleElement(context, index);
			case ElementType.SymbolReference:
				return new SymbolReferenceElement(context, index);
			case ElementType.TextBlock:
				return new TextBlockElement(context, index);
			// Any host int outside the five ElementType values reaches this branch, and the
			// exception aborts the whole Elements read, not just that element.
			default:
				throw new DrawingException(StringHelpers.DecodeBase64Text("VQBuAGsAbgBvAHcAbgAgAGUAbABlAG0AZQBuAHQAIAB0AHkAcABlAA=="));
			}
		}
	}
}
