/*
 * Unchecked exception for a getChildren result that exceeds the result set size limit; its single
 * constructor takes no arguments and sets a fixed message.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.poly.provider.qv
{
	public class GetChildrenSizeExceededException : global::java.lang.RuntimeException
	{
		private const long serialVersionUID = 1L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			150,
			107
		})]
		public GetChildrenSizeExceededException() : 
			base("Result Set Size limit exceeded on getChildren")
		{
		}
	}
}
