/*
 * Unchecked exception whose only constructor takes no arguments and fixes the message to say that
 * the method is not implemented in the dummy.
 */
using System.Runtime.CompilerServices;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.testing
{
	public class DummyNotImplementedException : RuntimeException
	{
		private const long serialVersionUID = -2931987355349487409L;

		[LineNumberTable(new byte[]
		{
			159,
			164,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DummyNotImplementedException() : base("This method is not implemented in the dummy")
		{
		}
	}
}
