/*
 * Exception for failed drawing operations, such as a native point read or write on an element.
 */
using System;

namespace SelleVik.Oblero.Drawing
{
	public class DrawingException : ExceptionBase
	{
		public DrawingException()
		{
		}

		public DrawingException(string message)
			: base(message)
		{
		}

		public DrawingException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
