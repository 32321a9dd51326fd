/*
 * A symbol reference element whose Type always reports ElementType.SymbolReference. Both
 * constructors only forward the context, and the optional index, to ElementBase.
 */
using System;
using SelleVik.Oblero.Drawing.Elements;
using SelleVik.Geometry;
using Context;
using ElementBaseNamespace;

namespace SymbolReferenceNamespace
{
	internal class SymbolReferenceElement : ElementBase, IElement, ISymbolReference
	{
		public override ElementType Type
		{
			get
			{
				return ElementType.SymbolReference;
			}
		}

		internal SymbolReferenceElement(ApplicationContext context)
			: base(context)
		{
		}

		internal SymbolReferenceElement(ApplicationContext context, int index)
			: base(context, index)
		{
		}
	}
}
