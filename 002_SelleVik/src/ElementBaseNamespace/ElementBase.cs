/*
 * Base for the element wrappers. Each keeps the context and its host index, and each host query
 * first makes that index current and checks that the host still reports the type the wrapper
 * expects.
 */
using SelleVik.Oblero.Drawing;
using SelleVik.Oblero.Drawing.Elements;
using Codes;
using Context;

namespace ElementBaseNamespace
{
	internal abstract class ElementBase : IElement
	{
		private readonly ApplicationContext context;

		private readonly int index;

		public abstract ElementType Type { get; }

		public bool Selected
		{
			get
			{
				ValidateType();
				return GetContext().GetNativeApi().IsSelected();
			}
		}

		internal ElementBase(ApplicationContext context)
			: this(context, StatusCodes.Invalid)
		{
		}

		internal ElementBase(ApplicationContext context, int index)
		{
			this.context = context;
			this.index = index;
		}

		internal ApplicationContext GetContext()
		{
			return context;
		}

		protected void ValidateType()
		{
			// Native calls act on whatever element is current, so this must run before them. A
			// type mismatch, such as after the host changes the element, throws.
			if (GetContext().GetNativeApi().SetCurrentElement(index) != (int)Type)
			{
				throw new DrawingException(StringHelpers.DecodeBase64Text("RQBsAGUAbQBlAG4AdAAgAGkAcwAgAG4AbwB0ACAAdgBhAGwAaQBkAA=="));
			}
		}
	}
}
