/*
 * Exception thrown by the extents, vector, matrix and segment types for invalid geometry, with the
 * standard three constructors.
 */
using System;

namespace SelleVik.Geometry
{
	public class GeometryException : ExceptionBase
	{
		public GeometryException()
		{
		}

		public GeometryException(string message)
			: base(message)
		{
		}

		public GeometryException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
