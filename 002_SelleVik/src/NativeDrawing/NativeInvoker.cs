using System;
using SelleVik.Geometry;
using ScalingNamespace;

namespace NativeDrawing
{
	// The host's native API: api points to a table of cdecl function pointers in this order.
	// Points pass as two doubles, flags as ints (0 or 1); an element's type is its ElementType value.
	internal unsafe class NativeInvoker
	{
		private readonly IntPtr* table;

		internal NativeInvoker(IntPtr api)
		{
			table = (IntPtr*)api;
		}

		internal int GetElementCount()
		{
			return ((delegate* unmanaged[Cdecl]<int>)table[0])();
		}

		// The type of the element at index, or StatusCodes.Invalid when the host has none there.
		internal int GetElementType(int index)
		{
			return ((delegate* unmanaged[Cdecl]<int, int>)table[1])(index);
		}

		// Makes the element at index the current one; answers as GetElementType.
		internal int SetCurrentElement(int index)
		{
			return ((delegate* unmanaged[Cdecl]<int, int>)table[2])(index);
		}

		internal bool IsSelected()
		{
			return ((delegate* unmanaged[Cdecl]<int>)table[3])() != 0;
		}

		internal bool GetPointAt(int number, out Point2d pt)
		{
			double x, y;
			bool found = ((delegate* unmanaged[Cdecl]<int, double*, double*, int>)table[4])(number, &x, &y) != 0;
			pt = new Point2d(x, y);
			return found;
		}

		internal bool SetPointAt(int number, Point2d pt)
		{
			return ((delegate* unmanaged[Cdecl]<int, double, double, int>)table[5])(number, pt.X, pt.Y) != 0;
		}

		// Reads the current arc's counter-clockwise flag with Current, sets it with Enabled or Disabled; answers the flag.
		internal bool GetOrSetCCW(ScalingState state)
		{
			return ((delegate* unmanaged[Cdecl]<int, int>)table[6])((int)state) != 0;
		}
	}
}
