/*
 * Supplies a result whose getType always reports NO_PROCESSING. It holds no state, and its
 * attributes tie it to RRIWrapperHelper as an inner class.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri
{
	using dramevel.ip.bi.@base.application.rri;
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	using java.lang;

	[Implements(new string[] { "dramevel.ip.bi.base.application.rri.IResult" })]
	[Modifiers(Modifiers.Super)]
	[EnclosingMethod("dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.RRIWrapperHelper", null, null)]
	[SourceFile("RRIWrapperHelper.java")]
	[InnerClass(null, 0)]
	internal sealed class de : Object, IResult
	{
		[LineNumberTable(21)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal de()
		{
		}

		[LineNumberTable(24)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResultType getType()
		{
			// The answer is constant, so every instance behaves the same.
			return ResultType.NO_PROCESSING;
		}
	}
}
