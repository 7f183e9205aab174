/*
 * Builds a text key for a result-set axis tuple by joining each element's characteristic member
 * name with dots, in element order. Node members are written as the node type name, "!" and the
 * member name. The single static method fills a builder taken from BiStringBuilderFactory and
 * returns its text through resolveAndRelease.
 */
using System;

using IKVM.Attributes;

using ikvm.@internal;

using java;
using java.lang;
using java.util;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.util
{
	// example: 
	// <dim-1-member-1>.<dim-2-member-2>.<dim-3-member-3> 
	// <dim-1-member-1>.<dim-2-node-1!dim-2-node-member-1>.<dim-3-member-3> 
	public class TupleHelper : java.lang.Object
	{
		[LineNumberTable(new byte[] { 159, 164, 103, 243, 69, 135, 103, 172, 104, 136, 103, 112, 108, 112, 113, 120, 108, 110, 101, 238, 46, 235, 86 })]
		public static string createTupleKey(IRsAxisTuple tuple)
		{
			int size = tuple.size();
			BiStringBuilder biStringBuilder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TupleHelper).TypeHandle), size * 2);
			for (int i = 0; i < size; i++)
			{
				// A dot goes before every element but the first, so three elements give "a.b.c"
				// and an empty tuple gives an empty string.
				if (i > 0)
				{
					biStringBuilder.append(".");
				}
				IRsAxisTupleElement element = tuple.getElement(i);
				IQvCharacteristicMember characteristicMember = element.getCharacteristicMember();
				// A missing member or a member without a type stops key creation with an
				// IllegalStateException instead of writing a partial key.
				if (characteristicMember == null)
				{
					throw new IllegalStateException("Assertion: member == null");
				}
				if (characteristicMember.getType() == null)
				{
					throw new IllegalStateException("Assertion: member.getType() == null");
				}
				// For a node member the node type name is prefixed, so node type "N" with member
				// "m" is written as "N!m".
				if (characteristicMember.getType().isNode())
				{
					biStringBuilder.append(((ICharacteristicMember)characteristicMember).getNode().getNodeType().getName());
					biStringBuilder.append("!");
					biStringBuilder.append(characteristicMember.getName());
				}
				else
				{
					biStringBuilder.append(characteristicMember.getName());
				}
			}
			return biStringBuilder.resolveAndRelease();
		}

		[LineNumberTable(14)]
		public TupleHelper()
		{
		}
	}
}
