// Stand-in for the host CAD program, which is not rebuilt here. It keeps a drawing read from a text
// file in memory, hands SelleVik the table of cdecl functions that NativeDrawing.NativeInvoker calls
// over it, and runs an extension: Host.exe <extension assembly> <drawing file>.
// A drawing file holds one element a line: its ElementType name, selected 0 or 1, the flag 0 or 1,
// then the x y pairs of its points.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using SelleVik.Extensions;
using SelleVik.Oblero.Drawing.Elements;

namespace Host
{
	public class StandInElement
	{
		public ElementType Type;

		public bool Selected;

		public bool Flag;

		public List<double[]> Points = new List<double[]>();
	}

	public class StandInHost
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int Query();

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int IndexQuery(int value);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int PointGetter(int number, out double x, out double y);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int PointSetter(int number, double x, double y);

		public readonly List<StandInElement> Elements = new List<StandInElement>();

		private readonly Delegate[] functions;

		private int current = -1;

		public IntPtr Api { get; }

		public StandInHost(IEnumerable<string> lines)
		{
			foreach (string line in lines.Where(l => l.Trim().Length > 0))
			{
				string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				StandInElement element = new StandInElement
				{
					Type = (ElementType)Enum.Parse(typeof(ElementType), parts[0]),
					Selected = parts[1] == "1",
					Flag = parts[2] == "1"
				};
				for (int i = 3; i + 1 < parts.Length; i += 2)
				{
					element.Points.Add(new[] { double.Parse(parts[i], CultureInfo.InvariantCulture), double.Parse(parts[i + 1], CultureInfo.InvariantCulture) });
				}
				Elements.Add(element);
			}
			functions = new Delegate[]
			{
				new Query(() => Elements.Count),
				new IndexQuery(GetElementType),
				new IndexQuery(index => GetElementType(current = index)),
				new Query(() => Current.Selected ? 1 : 0),
				new PointGetter(GetPointAt),
				new PointSetter(SetPointAt),
				new IndexQuery(SetFlag)
			};
			Api = Marshal.AllocHGlobal(IntPtr.Size * functions.Length);
			for (int i = 0; i < functions.Length; i++)
			{
				Marshal.WriteIntPtr(Api, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(functions[i]));
			}
		}

		private StandInElement Current => current >= 0 && current < Elements.Count ? Elements[current] : null;

		private int GetElementType(int index)
		{
			return index >= 0 && index < Elements.Count ? (int)Elements[index].Type : -1;
		}

		private int GetPointAt(int number, out double x, out double y)
		{
			bool found = number >= 0 && number < Current.Points.Count;
			x = found ? Current.Points[number][0] : 0.0;
			y = found ? Current.Points[number][1] : 0.0;
			return found ? 1 : 0;
		}

		private int SetPointAt(int number, double x, double y)
		{
			if (number < 0 || number >= Current.Points.Count)
			{
				return 0;
			}
			Current.Points[number] = new[] { x, y };
			return 1;
		}

		// 0 reads the flag, 1 sets it, 2 clears it (ScalingState Current, Enabled, Disabled).
		private int SetFlag(int mode)
		{
			if (mode != 0)
			{
				Current.Flag = mode == 1;
			}
			return Current.Flag ? 1 : 0;
		}

		public static int Main(string[] args)
		{
			StandInHost host = new StandInHost(File.ReadAllLines(args[1]));
			Console.WriteLine(Extension.Run(args[0], host.Api));
			return 0;
		}
	}
}
