/*
 * An axis tuple marked as a result tuple that can also find the tuples one aggregation level below
 * it. The constructor narrows the given detail elements to a single display level.
 * getNextAggregationLevelDetailTuples computes the lower-level tuples on its first call and caches
 * the list. When there are no detail elements, it falls back to the child elements of non-result
 * members. fillDetailTuples walks from each element through its next-object links until it reaches
 * elements that carry a tuple, and keeps those that isCompatible accepts.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	public class RelRsAxisResultTuple : RelRsAxisTuple
	{
		/// <summary>
		/// Elements one level below this tuple, all at one display level unless the list was kept
		/// exactly as passed in.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTupleElementBase;>;")]
		private List detailElements;

		/// <summary>
		/// Lazy cache for getNextAggregationLevelDetailTuples; it is null until the first call.
		/// </summary>
		[Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTuple;>;")]
		private ArrayList nextAggregationLevelDetailTuples;

		[Signature("(ILjava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTupleElementBase;>;ILjava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTupleElementBase;>;)V")]
		[LineNumberTable(new byte[]
		{
			159, 168, 171, 127, 9, 104, 101, 146, 115, 
			121, 108, 13, 232, 70
		})]
		public RelRsAxisResultTuple(int index, List elements, int structurePosition, List detailElements) : base(index, elements, structurePosition)
		{
			// An empty list, or one whose first element is a leaf, is kept as the same list object
			// without filtering, so additions made later in getNextAggregationLevelDetailTuples go
			// into that list.
			if (detailElements.isEmpty() || ((RelRsAxisTupleElementBase)detailElements.get(0)).getDrillState() == Hierarchy.DrillState.LEAF)
			{
				this.detailElements = detailElements;
				return;
			}
			this.detailElements = new ArrayList(detailElements.size());
			// The first element's display level is the one kept; for levels 2, 3, 3, 2 only the
			// first and fourth elements remain.
			int displayLevel = ((RelRsAxisTupleElementBase)detailElements.get(0)).getDisplayLevel();
			Iterator iterator = detailElements.iterator();
			while (iterator.hasNext())
			{
				RelRsAxisTupleElementBase relRsAxisTupleElementBase = (RelRsAxisTupleElementBase)iterator.next();
				if (relRsAxisTupleElementBase.getDisplayLevel() == displayLevel)
				{
					this.detailElements.add(relRsAxisTupleElementBase);
				}
			}
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTuple;>;")]
		[LineNumberTable(new byte[]
		{
			6, 107, 199, 182, 112, 103, 110, 127, 1, 114, 
			102, 237, 60, 232, 75, 140, 101, 109, 14, 232, 
			70
		})]
		internal virtual List getNextAggregationLevelDetailTuples()
		{
			if (this.nextAggregationLevelDetailTuples != null)
			{
				return this.nextAggregationLevelDetailTuples;
			}
			// Capacity is sized from the detail elements before any child elements are added to
			// them.
			this.nextAggregationLevelDetailTuples = new ArrayList(this.detailElements.size());
			if (this.detailElements.isEmpty())
			{
				List elements = this.getElements();
				// Walks from the last element to the first, so child elements of later members
				// come first in detail order; members whose type is a result, and null child
				// lists, are skipped.
				for (int index = elements.size() - 1; index >= 0; index--)
				{
					if (!((RelRsAxisTupleElementBase)elements.get(index)).getCharacteristicMember().getType().isResult())
					{
						List childElements = ((RelRsAxisTupleElementBase)elements.get(index)).getChildElements();
						if (childElements != null)
						{
							this.detailElements.addAll(childElements);
						}
					}
				}
			}
			Iterator iterator = this.detailElements.iterator();
			while (iterator.hasNext())
			{
				RelRsAxisTupleElementBase elementBase = (RelRsAxisTupleElementBase)iterator.next();
				this.fillDetailTuples(elementBase, this.nextAggregationLevelDetailTuples);
			}
			return this.nextAggregationLevelDetailTuples;
		}

		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTupleElementBase;Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTuple;>;)V")]
		[LineNumberTable(new byte[]
		{
			40, 103, 102, 108, 136, 133, 103, 102, 104, 229, 
			71, 108, 101, 50, 232, 70
		})]
		private void fillDetailTuples(RelRsAxisTupleElementBase element, ArrayList detailTuples)
		{
			// An element that has a tuple ends the walk on that branch, even when isCompatible
			// rejects the tuple.
			RelRsAxisTuple tuple = element.getTuple();
			if (tuple != null)
			{
				if (this.isCompatible(tuple))
				{
					detailTuples.add(tuple);
				}
				return;
			}
			// When a next-object result element is present, only it is followed and the plain
			// next-object elements are not visited; tuples are collected depth first in element
			// order.
			RelRsAxisTupleElementBase nextObjectResultElement = element.getNextObjectResultElement();
			if (nextObjectResultElement != null)
			{
				this.fillDetailTuples(nextObjectResultElement, detailTuples);
				return;
			}
			Iterator iterator = element.getNextObjectElements().iterator();
			while (iterator.hasNext())
			{
				RelRsAxisTupleElementBase elementBase = (RelRsAxisTupleElementBase)iterator.next();
				this.fillDetailTuples(elementBase, detailTuples);
			}
		}

		/// <summary>
		/// Returns true for every instance, which is how this class answers callers that ask
		/// isResultTuple.
		/// </summary>
		internal override bool isResultTuple()
		{
			return true;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public override string ToString()
		{
			return base.ToString();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public override RelRsAxisTupleElementBase getElement(IProviderQvCharacteristic ipqc)
		{
			return base.getElement(ipqc);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public override List getElements()
		{
			return base.getElements();
		}
	}
}
