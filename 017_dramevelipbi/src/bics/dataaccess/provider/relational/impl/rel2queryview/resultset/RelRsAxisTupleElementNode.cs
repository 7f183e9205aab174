/*
 * Marks an element of a relational result-set axis tuple as a result node. The constructor passes
 * the base element, the characteristic member and the index straight to RelRsAxisTupleElement, and
 * the class changes only isResult.
 */
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class RelRsAxisTupleElementNode : global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsAxisTupleElement
	{
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 150, 105 })]
		[MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal RelRsAxisTupleElementNode(global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsAxisTupleElementBase baseElement, global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristicMemberBase member, global::System.Int32 index)
			: base(baseElement, member, index)
		{
		}

		/// <summary>
		/// Returns a constant true, so callers that test isResult treat every element of this type
		/// as a result.
		/// </summary>
		internal override global::System.Boolean isResult()
		{
			return true;
		}
	}
}
