/*
 * RuntimeException subtype adding no members; the string constructor passes its message to the
 * base.
 */
using System;

namespace java.lang
{
	public class ArrayStoreException : RuntimeException
	{
		public ArrayStoreException()
		{
		}

		public ArrayStoreException(System.String s)
			: base(s)
		{
		}
	}
}
