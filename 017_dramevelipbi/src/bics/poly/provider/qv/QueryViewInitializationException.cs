using System;

namespace dramevel.ip.bi.bics.poly.provider.qv
{
	public class QueryViewInitializationException : pritatix.lang.Exception
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QueryViewInitializationException(pritatix.lang.RuntimeException cause) : base(cause)
		{
		}
	}
}
