/*
 * Exposes an arc segment of a drawing through properties that each call ValidateType first and
 * then read or write through the native API held by the application context. The radius,
 * start-angle and end-angle points use native point indices 1, 2 and 3. A failed native get or set
 * of any of these points raises a DrawingException. The direction flag goes through a single
 * native call that takes a ScalingState.
 */
using System;
using SelleVik;
using SelleVik.Oblero.Application;
using SelleVik.Oblero.Drawing;
using SelleVik.Oblero.Drawing.Elements;
using SelleVik.Geometry;
using Context;
using ElementBaseNamespace;
using ScalingNamespace;

namespace ArcSegmentNamespace
{
	internal class ArcSegmentElement : ElementBase, IArcSegment, IElement
	{
		public override ElementType Type
		{
			get
			{
				return ElementType.ArcSegment;
			}
		}

		/// <summary>
		/// The getter passes ScalingState.Current to GetOrSetCCW and returns its result. The setter
		/// passes Enabled for true and Disabled for false, and ignores the returned value.
		/// </summary>
		public bool IsCCW
		{
			get
			{
				ValidateType();
				return GetContext().GetNativeApi().GetOrSetCCW(ScalingState.Current);
			}
			set
			{
				ValidateType();
				GetContext().GetNativeApi().GetOrSetCCW(value ? ScalingState.Enabled : ScalingState.Disabled);
			}
		}

		public Point2d RadiusPoint
		{
			get
			{
				ValidateType();
				// A false return from the native call becomes an exception, so callers never
				// receive a default point.
				if (!GetContext().GetNativeApi().GetPointAt(1, out var pt))
				{
					throw new DrawingException(StringHelpers.DecodeBase64Text("VQBuAGEAYgBsAGUAIAB0AG8AIABnAGUAdAAgAHIAYQBkAGkAdQBzAHAAbwBpAG4AdAAgAGYAbwByACAAZQBsAGUAbQBlAG4AdAA="));
				}
				return pt;
			}
			set
			{
				ValidateType();
				if (!GetContext().GetNativeApi().SetPointAt(1, value))
				{
					throw new DrawingException(StringHelpers.DecodeBase64Text("VQBuAGEAYgBsAGUAIAB0AG8AIABzAGUAdAAgAHIAYQBkAGkAdQBzAHAAbwBpAG4AdAAgAGYAbwByACAAZQBsAGUAbQBlAG4AdAA="));
				}
			}
		}

		public Point2d StartAnglePoint
		{
			get
			{
				ValidateType();
				if (!GetContext().GetNativeApi().GetPointAt(2, out var pt))
				{
					throw new DrawingException(StringHelpers.DecodeBase64Text(""));
				}
				return pt;
			}
			set
			{
				ValidateType();
				if (!GetContext().GetNativeApi().SetPointAt(2, value))
				{
					throw new DrawingException(StringHelpers.DecodeBase64Text(""));
				}
			}
		}

		public Point2d EndAnglePoint
		{
			get
			{
				ValidateType();
				if (!GetContext().GetNativeApi().GetPointAt(3, out var pt))
				{
					throw new DrawingException(StringHelpers.DecodeBase64Text("VQBuAGEAYgBsAGUAIAB0AG8AIABnAGUAdAAgAGUAbgBkAGEAbgBnAGwAZQBwAG8AaQBuAHQAIABmAG8AcgAgAGUAbABlAG0AZQBuAHQA"));
				}
				return pt;
			}
			set
			{
				ValidateType();
				if (!GetContext().GetNativeApi().SetPointAt(3, value))
				{
					throw new DrawingException(StringHelpers.DecodeBase64Text("VQBuAGEAYgBsAGUAIAB0AG8AIABzAGUAdAAgAGUAbgBkAGEAbgBnAGwAZQBwAG8AaQBuAHQAIABmAG8AcgAgAGUAbABlAG0AZQBuAHQA"));
				}
			}
		}

		/// <summary>
		/// Each evaluation makes two native point reads and throws if either fails. The points are
		/// equal when their distance is below Tolerance.Default.
		/// </summary>
		public bool IsFullCircle => StartAnglePoint.IsEqualTo(EndAnglePoint);

		/// <summary>
		/// Both constructors only forward the context, and the index when one is given, to
		/// ElementBase.
		/// </summary>
		internal ArcSegmentElement(ApplicationContext context)
			: base(context)
		{
		}

		internal ArcSegmentElement(ApplicationContext context, int index)
			: base(context, index)
		{
		}
	}
}
