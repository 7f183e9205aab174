/*
 * IndexOutOfBoundsException subtype whose int constructor builds its message from the index, so
 * index 5 gives "Array index out of bounds: 5".
 */
using System;

namespace java.lang
{
	public class ArrayIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public ArrayIndexOutOfBoundsException()
		{
		}

		public ArrayIndexOutOfBoundsException(int index)
			: base("Array index out of bounds: " + index)
		{
		}

		public ArrayIndexOutOfBoundsException(System.String s)
			: base(s)
		{
		}
	}
}
