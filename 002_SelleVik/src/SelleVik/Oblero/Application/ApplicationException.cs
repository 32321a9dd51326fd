/*
 * Exception for application-level errors, with the standard three constructors. Inside this
 * namespace its name hides System.ApplicationException.
 */
using System;

namespace SelleVik.Oblero.Application
{
	public class ApplicationException : ExceptionBase
	{
		public ApplicationException()
		{
		}

		public ApplicationException(string message)
			: base(message)
		{
		}

		public ApplicationException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
