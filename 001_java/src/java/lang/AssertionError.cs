/*
 * Error subtype whose constructors turn the given value into its message through ToString. When
 * the object argument is a Throwable, it is also recorded as the cause through initCause, so the
 * error keeps both the text and the original throwable. A null object argument raises
 * NullReferenceException from the ToString call before the base constructor runs.
 */
using System;

namespace java.lang
{
	public class AssertionError : Error
	{
		public AssertionError()
		{
		}

		public AssertionError(System.Object detailMessage) :  base(detailMessage.ToString())
		{
			if(detailMessage is Throwable)
			{
                initCause((Throwable)detailMessage);
			}
		}

		public AssertionError(bool detailMessage) : base(detailMessage.ToString())
		{
		}

		public AssertionError(char detailMessage) : base(detailMessage.ToString())
		{
		}

		public AssertionError(int detailMessage) : base(detailMessage.ToString())
		{
		}

		public AssertionError(long detailMessage) : base(detailMessage.ToString())
		{
		}

		public AssertionError(float detailMessage) : base(detailMessage.ToString())
		{
		}

		public AssertionError(double detailMessage) : base(detailMessage.ToString())
		{
		}
	}
}
