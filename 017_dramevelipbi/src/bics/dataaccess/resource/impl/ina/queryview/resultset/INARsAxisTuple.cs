/*
 * Holds the ordered elements of one axis tuple, each built from a characteristic member, a set
 * member id and a result-set member id. addElement appends in call order. getElements returns the
 * internal list itself, not a snapshot, so changes made through it change the tuple.
 */
using System;
using System.Collections.Generic;

using IKVM.Attributes;

using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.util;

using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset
{

	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple"})]
	internal sealed class INARsAxisTuple : java.lang.Object, IProviderRsAxisTuple
	{
		// tuples only sizes the ArrayList initially; more elements can still be added.
		[LineNumberTable(new byte[]{159, 160, 104, 108})]
		public INARsAxisTuple(int tuples) : base()
		{
			elements = new ArrayList(tuples);
		}

		[LineNumberTable(new byte[]{159, 176, 105, 109})]
		public void addElement(IProviderQvCharacteristicMember member, int setMemberId, int rsMemberId)
		{
			// The two ids are stored as given, with no check against each other or the member.
			INARsAxisTupleElement element = new INARsAxisTupleElement(member, setMemberId, rsMemberId);
			elements.add(element);
		}

		[LineNumberTable(new byte[]{159, 156, 104, 107})]
		internal INARsAxisTuple() : base()
		{
			// Same as the public constructor, but with the default ArrayList capacity.
			elements = new ArrayList();
		}

		// Signature: ()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/resultset/INARsAxisTupleElement;>;
		public List getElements()
		{
			return elements;
		}

		// Signature: Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/resultset/INARsAxisTupleElement;>;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List elements;
	}
}
