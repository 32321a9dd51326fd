/*
 * Abstract root of the library's exception types, offering only the three standard Exception
 * constructors.
 */
using System;

namespace SelleVik
{
	public abstract class ExceptionBase : Exception
	{
		public ExceptionBase()
		{
		}

		public ExceptionBase(string message)
			: base(message)
		{
		}

		public ExceptionBase(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
