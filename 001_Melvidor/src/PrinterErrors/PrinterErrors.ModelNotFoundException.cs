/*
 * The exception the printer repositories throw when a lookup finds no matching printer, offering
 * the three standard exception constructors.
 */
using System;

namespace PrinterErrors
{
	public class ModelNotFoundException:Exception
	{
		public ModelNotFoundException()
		{
		}
		public ModelNotFoundException(string message):base(message)
		{
		}
		public ModelNotFoundException(string message,Exception innerException):base(message,innerException)
		{
		}
	}
}
