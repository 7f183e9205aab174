/*
 * RuntimeException subtype adding no members; the string constructor passes its message to the
 * base.
 */
using System;
namespace java.lang
{
	public class ArithmeticException : RuntimeException
	{
		public ArithmeticException()
		{
		}

		public ArithmeticException(System.String s) : base(s)
		{
		}
	}
}
