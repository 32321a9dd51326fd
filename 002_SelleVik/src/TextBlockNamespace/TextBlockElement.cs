/*
 * A text block element whose Type always reports ElementType.TextBlock. Both constructors only
 * forward the context, and the optional index, to ElementBase.
 */
using System;
using SelleVik.Oblero.Drawing.Elements;
using Context;
using ElementBaseNamespace;

namespace TextBlockNamespace
{
	internal class TextBlockElement : ElementBase, IElement, ITextBlock
	{
		public override ElementType Type
		{
			get
			{
				return ElementType.TextBlock;
			}
		}

		internal TextBlockElement(ApplicationContext context)
			: base(context)
		{
		}

		internal TextBlockElement(ApplicationContext context, int index)
			: base(context, index)
		{
		}
	}
}
