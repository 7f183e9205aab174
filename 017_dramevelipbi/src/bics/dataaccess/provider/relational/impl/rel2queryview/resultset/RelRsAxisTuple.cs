/*
 * Models one tuple on a result-set axis as an ordered list of tuple elements. It also holds the
 * tuple's index on the axis and a structure position, which is an index into that list and is
 * negative when unused. The constructor gives the last element a back reference to the tuple.
 * isCompatible compares two tuples by the member at the structure position, and getElement finds
 * the element for a characteristic, either directly or through a hierarchy node.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using java;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset 
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple"
	})]
	public class RelRsAxisTuple : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple 
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTupleElementBase;>;")] 
		private java.util.List elements;

		[Modifiers(Modifiers.Private | Modifiers.Final)] 
		private int index;

		[Modifiers(Modifiers.Private | Modifiers.Final)] 
		private int structurePosition;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(ILjava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTupleElementBase;>;I)V")]
		[LineNumberTable(new byte[] { 159, 171, 104, 103, 103, 135, 126, 103 })]
		internal RelRsAxisTuple(int index, java.util.List elements, int structurePosition)
		{
		    // The caller's list is stored as given, so later changes to that list show up in this
		    // tuple.
		    this.elements = elements;
		    this.index = index;
		    this.structurePosition = structurePosition;
		    // The list must not be empty: for an empty list the index is -1 and get throws. Only
		    // the last element receives the back reference.
		    RelRsAxisTupleElementBase characteristicTupleElement = (RelRsAxisTupleElementBase)elements.@get(elements.size() - 1);
		    characteristicTupleElement.setTuple(this);
		}

		internal virtual int getIndexOnAxis()
		{
			return index;
		}

		// Always false in this class.
		internal virtual bool isResultTuple()
		{
			return false;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTupleElementBase;>;")]
		public virtual java.util.List getElements()
		{
			return elements;
		}

		[LineNumberTable((ushort)69)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.elements.ToString();
		}

		// Two tuples are compatible only when they have the same structure position and, if that
		// position is 0 or more, hold the very same member object there. Example: both at -1 gives
		// true; both at 2 with distinct member objects gives false; a null tuple gives false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 29, 102, 130, 113, 140, 130, 159, 32 })]
		internal virtual bool isCompatible(RelRsAxisTuple otherTuple)
		{
			if (otherTuple == null)
			{
				return false;
			}
			bool result;
			if (otherTuple.structurePosition == this.structurePosition)
			{
				if (this.structurePosition < 0)
				{
					result = true;
				}
				else
				{
					// The same index is used on both lists, so the other tuple needs more than
					// structurePosition elements. Members are compared by reference, not by
					// equals.
					if((object)((RelRsAxisTupleElementBase)this.elements.@get(this.structurePosition)).getCharacteristicMember() == (object)((RelRsAxisTupleElementBase)otherTuple.elements.@get(this.structurePosition)).getCharacteristicMember())
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			43, 125, 103, 108, 130, 112, 103, 118, 226, 56, 232, 76
		})]
		public virtual RelRsAxisTupleElementBase getElement(IProviderQvCharacteristic infoObject)
		{
			// Returns the first matching element in list order, or null after the loop when
			// nothing matches. Both checks compare objects by reference.
			java.util.Iterator elementIter = this.elements.iterator();
			while (elementIter.hasNext())
			{
				RelRsAxisTupleElementBase tupleElement = (RelRsAxisTupleElementBase)elementIter.next();
				IProviderQvCharacteristicMemberBase charTupleElement = tupleElement.getCharacteristicMember();
				if ((object)charTupleElement.getInfoObject() == (object)infoObject)
				{
					return tupleElement;
				}
				if (charTupleElement.getType().isNode())
				{
					// The cast assumes that any member whose type reports a node is a RelNode.
					RelNode node = (RelNode)charTupleElement;
					if ((object)node.getNodeType().getHierarchy().getCharacteristic() == (object)infoObject)
					{
						return tupleElement;
					}
				}
			}
			return null;
		}
	}
}
