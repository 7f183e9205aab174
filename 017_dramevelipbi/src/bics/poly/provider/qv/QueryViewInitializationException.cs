/*
 * A checked exception that wraps the runtime exception which made setting up a query view fail,
 * passing it on as the cause.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.qv
{
	public class QueryViewInitializationException : java.lang.Exception
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QueryViewInitializationException(java.lang.RuntimeException cause) : base(cause)
		{
		}
	}
}
