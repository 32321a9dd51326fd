/*
 * A rectangle element whose Type always reports ElementType.Rectangle. Both constructors only
 * forward the context, and the optional index, to ElementBase.
 */
using System;
using SelleVik.Oblero.Drawing.Elements;
using Context;
using ElementBaseNamespace;

namespace RectangleNamespace
{
	internal class RectangleElement : ElementBase, IElement, IRectangle
	{
		public override ElementType Type
		{
			get
			{
				return ElementType.Rectangle;
			}
		}

		internal RectangleElement(ApplicationContext context)
			: base(context)
		{
		}

		internal RectangleElement(ApplicationContext context, int index)
			: base(context, index)
		{
		}
	}
}
