/*
 * A dimension element whose Type always reports ElementType.Dimension. Both constructors only
 * forward the context, and the optional index, to ElementBase.
 */
using System;
using SelleVik.Oblero.Drawing.Elements;
using Context;
using ElementBaseNamespace;

namespace DimensionNamespace
{
	internal class DimensionElement : ElementBase, IElement, IDimension
	{
		public override ElementType Type
		{
			get
			{
				return ElementType.Dimension;
			}
		}

		internal DimensionElement(ApplicationContext context)
			: base(context)
		{
		}

		internal DimensionElement(ApplicationContext context, int index)
			: base(context, index)
		{
		}
	}
}
