/*
 * Builds and maintains the tuple list of one result-set axis from the provider axis. It records
 * the axis's group levels and keeps the result set's data-cell storage in step when tuples are
 * shifted or inserted. The create methods fill axisTuples and tupleLine together, destroyData
 * releases them, and shifting or inserting later rearranges axisTuples and passes the same change
 * to the cell storage for this axis. A delta cycle runs in a fixed order. delta_preserveTuples
 * sets a flag, and destroyData then parks the current list in axisTuples_OLD instead of destroying
 * it. A new block is created, isValidDelta compares the old and new tuples by characteristic
 * members, and delta_cleanUp destroys the parked list and clears the flag.
 */
using System;
using ikvm.runtime;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy.IRsAxisDeltaUpdate" })]
	public class RsAxis : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, global::dramevel.ip.bi.@base.application.@base.impl.IDestructible, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy.IRsAxisDeltaUpdate
	{
		// When true, destroyData moves the current tuple list into axisTuples_OLD instead of
		// destroying it; delta_preserveTuples sets it and delta_cleanUp clears it.
		private bool delta_isPreserveTuples;
		
		// Tuples of this axis in axis order. It is null before a create method runs and again
		// after destroyData, which is why the count and iterator methods check for null.
		[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/c" +
			"onsumer/impl/queryview/resultset/tuples/RsAxisTupleBase;>;")]
		private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase axisTuples;
		
		// Tuple list from the previous fill, kept only while a delta is being checked;
		// isValidDelta needs both this and the current list to be non-null.
		[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/c" +
			"onsumer/impl/queryview/resultset/tuples/RsAxisTupleBase;>;")]
		private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase axisTuples_OLD;
		
		// Holds the same tuples as axisTuples, appended in the same order by each create method
		// and dropped with them in destroyData.
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleLine tupleLine;
		
		// Marks an axis filled by createAxisBlockArtificialTuple, so that getDataCount reports one
		// data entry.
		private bool hasArtificalTuple;
		
		// The object factory creates the instance from its type alone, bound to the result set's
		// session anchor, so the axis only becomes usable after setupRsAxis wires it to the result
		// set and the query-view axis.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 0, 103, 123, 136 })]
		public static global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy.RsAxis createRsAxis(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.ResultSet resultSet, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisInternal qvAxis)
		{
			global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = resultSet.getSessionAnchor();

			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy.RsAxis rsAxis = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy.RsAxis) global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy.RsAxis).TypeHandle));
			rsAxis.setupRsAxis(resultSet, qvAxis);
			return rsAxis;
		}
		
		// Destroys any list still parked from an earlier cycle before setting the flag, so at most
		// one old list is held. It must be called before destroyData for the current list to be
		// preserved.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 33, 107, 139, 103, 103 })]
		public virtual void delta_preserveTuples()
		{
			if (axisTuples_OLD != null)
			{
				((global::dramevel.ip.bi.@base.application.@base.impl.IDestructible) axisTuples_OLD).destroy();
			}
			axisTuples_OLD = null;
			delta_isPreserveTuples = true;
		}
		
		// Reports whether the rebuilt axis matches the preserved one tuple by tuple: the tuple
		// counts must be equal, and each position must have the same element count with equal
		// characteristic members in the same order. A missing list, tuple, provider object,
		// element or member gives false rather than an exception. Example: old rows [A, B] and new
		// rows [A, B] give true, while new rows [B, A] fail at the first element comparison and
		// give false.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
	52, 118, 162, 123, 162, 113, 241, 74, 133, 108, 108, 127, 3, 109, 173, 115, 130, 105, 137, 101,
	110, 174, 110, 130, 120, 130, 120, 226, 52, 233, 80, 101, 226, 32, 235, 101
})]
		public virtual bool isValidDelta()
		{
			if (axisTuples_OLD == null || axisTuples == null)
			{
				return false;
			}
			int newSize = ((global::java.util.List) axisTuples).size();
			int oldSize = ((global::java.util.List) axisTuples_OLD).size();
			if (newSize != oldSize)
			{
				return false;
			}
			// The two lists have the same size here, so both iterators advance in lockstep and
			// oldIterator never runs out first.
			global::java.util.Iterator newIterator = axisTuples.getList().iterator();
			global::java.util.Iterator oldIterator = axisTuples_OLD.getList().iterator();
			while (newIterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase newTuple = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase) newIterator.next();
				global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase oldTuple = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase) oldIterator.next();
				if ((object) newTuple == null || (object) oldTuple == null || newTuple.getProviderObject() == null || oldTuple.getProviderObject() == null)
				{
					return false;
				}
				global::java.util.List newElements = newTuple.getProviderObject().getElements();
				global::java.util.List oldElements = oldTuple.getProviderObject().getElements();
				if (newElements.size() != oldElements.size())
				{
					return false;
				}
				global::java.util.Iterator newElementIterator = newElements.iterator();
				global::java.util.Iterator oldElementIterator = oldElements.iterator();
				// The element iterators also advance in lockstep, which depends on the element
				// size check just above.
				while (newElementIterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement newElement = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement) newElementIterator.next();
					global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement oldElement = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement) oldElementIterator.next();
					if (newElement == null || oldElement == null)
					{
						return false;
					}
					if (newElement.getCharacteristicMember() == null || oldElement.getCharacteristicMember() == null)
					{
						return false;
					}
					// Uses the member's own equality, not reference identity, so equal members
					// coming from separately built provider tuples still match.
					if (!((global::java.lang.Object) newElement.getCharacteristicMember()).Equals(oldElement.getCharacteristicMember()))
					{
						return false;
					}
				}
			}
			return true;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 8, 104 })]
		internal virtual void setupRsAxis(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.ResultSet resultSet, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisInternal qvAxis)
		{
			setupRsAxisGeneric(resultSet, qvAxis);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 203, 108 })]
		internal protected override void setLocked(bool isLocked)
		{
			axisTuples.setLocked(false);
		}
		
		// Returns 0 while no tuple list exists, for example between destroyData and the next
		// create call.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 216, 107, 130 })]
		public override int getTuplesCount()
		{
			if (axisTuples == null)
			{
				return 0;
			}
			return ((global::java.util.List) axisTuples).size();
		}
		
		// The list is read directly, so a create method must have run and index must lie between 0
		// and getTuplesCount() minus 1.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 238, 114 })]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase getTuple(int index)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase tuple = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase) ((global::java.util.List) axisTuples).get(index);

			return tuple;
		}
		
		// A new axis starts outside any delta cycle, so destroyData destroys tuples until
		// delta_preserveTuples is called.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 169, 232, 71, 231, 57 })]
		public RsAxis()
		{
			delta_isPreserveTuples = false;
		}
		
		// When preserving, the list object is handed to axisTuples_OLD intact, so its tuples stay
		// available to isValidDelta. Either way the axis fields are reset so a create method can
		// run again; createAxisBlockArtificialTuple in particular requires axisTuples to be null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 14, 139, 107, 107, 133, 140, 103, 103, 167, 102 })]
		internal protected override void destroyData()
		{
			if (axisTuples != null)
			{
				if (!delta_isPreserveTuples)
				{
					((global::dramevel.ip.bi.@base.application.@base.impl.IDestructible) axisTuples).destroy();
				}
				else
				{
					axisTuples_OLD = axisTuples;
				}
				axisTuples = null;
				tupleLine = null;
				hasArtificalTuple = false;
			}
			base.destroyData();
		}
		
		// Ends a delta cycle by destroying the parked list and clearing the flag, so the next
		// destroyData destroys tuples again.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 42, 107, 139, 103, 103 })]
		public virtual void delta_cleanUp()
		{
			if (axisTuples_OLD != null)
			{
				((global::dramevel.ip.bi.@base.application.@base.impl.IDestructible) axisTuples_OLD).destroy();
			}
			axisTuples_OLD = null;
			delta_isPreserveTuples = false;
		}
		
		// Reads the provider axis and wraps each provider tuple in an RsAxisTuple that carries its
		// index and its predecessor. It records the smallest group level seen, while the largest
		// comes from the axis's count of non-structure members rather than from the tuples.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
	114, 103, 209, 162, 98, 130, 112, 108, 103, 103, 139, 101, 109, 103, 104, 200, 114, 114, 141,
	102, 104, 109, 103, 144, 110, 141, 137, 121, 168, 227, 50, 235, 83, 102
})]
		internal protected override void createAxisBlock()
		{
			// -1 means no tuple has been seen yet, and the first tuple always replaces it.
			// Example: group levels 2, 0, 1 give 2, then 0, then stay at 0. With no tuples the
			// value stays -1.
			rsMinGroupLevel = -1;
			rsMaxGroupLevel = getAxis().countNonStructures();
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple previousTuple = null;
			global::java.util.Iterator tupleIterator = null;
			int tupleCount = 0;
			global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsIteratorForTuplesSupport iteratorSupport;
			global::java.util.List providerTuples;
			// A provider that supports range iteration is asked for a count and an iterator over
			// positions 0 to tupleCount minus 1, for example 0 to 4 for five tuples. With zero
			// tuples no iterator is requested.
			if (m_providerRsAxis is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsIteratorForTuplesSupport)
			{
				iteratorSupport = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsIteratorForTuplesSupport) m_providerRsAxis;
				tupleCount = iteratorSupport.countTuples();
				if (tupleCount > 0)
				{
					tupleIterator = iteratorSupport.getTupleRangeIterator(0, tupleCount - 1);
				}
			}
			else
			{
				// Otherwise the provider's full tuple list is used; a null list leaves the count
				// at 0 and no iterator, which gives an empty axis.
				providerTuples = m_providerRsAxis.getTuples();
				if (providerTuples != null)
				{
					tupleCount = providerTuples.size();
					tupleIterator = providerTuples.iterator();
				}
			}
			// Both containers are sized up front with the provider's tuple count.
			tupleLine = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleLine(getSessionAnchor(), tupleCount);
			axisTuples = global::dramevel.ip.bi.@base.application.@base.impl.NonSortingModifiableList.createNonSortingModifiableList(getSessionAnchor(), tupleCount);
			int characteristicsCount = qvAxis.countCharacteristics();
			if (tupleIterator != null)
			{
				// The loop runs on tupleCount rather than hasNext, so the iterator must yield at
				// least that many tuples.
				for (int index = 0; index < tupleCount; index++)
				{
					global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple providerTuple = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple) tupleIterator.next();
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple tuple = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple();
					// previousTuple lets each tuple be set up against the one before it; the first
					// tuple gets null.
					tuple.setupElements(this, providerTuple, index, characteristicsCount, previousTuple, false);
					((global::dramevel.ip.bi.@base.application.@base.IModifiableList) axisTuples).add(tuple);
					tupleLine.add(tuple);
					int groupLevel = tuple.getGroupLevel();
					if (groupLevel < rsMinGroupLevel || rsMinGroupLevel == -1)
					{
						rsMinGroupLevel = groupLevel;
					}
					previousTuple = tuple;
				}
			}
			flushParentChildDetectorRoot();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 104, 114, 178, 102 })]
		internal protected override void createAxisBlockEmpty()
		{
			// Produces an empty but non-null list, so the tuple count is 0 and getTuplesIterator
			// returns an iterator rather than null; the group levels are not touched here.
			tupleLine = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleLine(getSessionAnchor(), 0);
			axisTuples = global::dramevel.ip.bi.@base.application.@base.impl.NonSortingModifiableList.createNonSortingModifiableList(getSessionAnchor(), 0);
			flushParentChildDetectorRoot();
		}
		
		// Builds an axis of exactly one tuple, with no provider tuple and no characteristics, and
		// fixes both group levels at 0. It throws if a list still exists, so destroyData or a
		// fresh instance must come first.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
	160, 113, 107, 171, 114, 146, 108, 140, 109, 108, 135, 103, 167, 102
})]
		internal protected override void createAxisBlockArtificialTuple()
		{
			if (axisTuples != null)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.RuntimeException());
			}
			axisTuples = global::dramevel.ip.bi.@base.application.@base.impl.NonSortingModifiableList.createNonSortingModifiableList(getSessionAnchor(), 1);
			tupleLine = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleLine(getSessionAnchor(), 1);
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple tuple = resultSet.allocateRsAxisTuple();
			tuple.setupElements(this, null, 0, 0, null, false);
			((global::dramevel.ip.bi.@base.application.@base.IModifiableList) axisTuples).add(tuple);
			tupleLine.add(tuple);
			// Makes getDataCount report 1 for this axis.
			hasArtificalTuple = true;
			rsMaxGroupLevel = 0;
			rsMinGroupLevel = 0;
			flushParentChildDetectorRoot();
		}
		
		// Moves each tuple by the offset stored at its own position: the tuple at index i goes to
		// i + shift[i] and is given that new index. Example: shift {1, -1} on tuples [A, B] puts A
		// at 1 and B at 0. The list is first copied into an array, so overwriting a position never
		// loses a tuple that has not moved yet. The same shift array then goes to the cell storage
		// for this axis, so the data cells follow their tuples.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
	160, 140, 163, 151, 199, 103, 102, 105, 240, 61, 232, 70, 167, 124
})]
		internal protected override void performShift(int[] shift)
		{
			// Only as many tuples as shift has entries are moved, so every tuple moves only when
			// shift holds one entry per tuple.
			int count = shift.Length;
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple[] tuples = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple[]) ((object[]) ((global::java.util.List) axisTuples).toArray((object[]) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple[count]));
			setLocked(false);
			for (int index = 0; index < count; index++)
			{
				int newIndex = index + shift[index];
				tuples[index].setIndexOnAxis(newIndex);
				((global::dramevel.ip.bi.@base.application.@base.IModifiableList) axisTuples).set(newIndex, tuples[index]);
			}
			setLocked(true);
			resultSet.getDataCellsStorage().applySortingShifts(qvAxis.getAxisName(), shift);
		}
		
		// Grows the tuple capacity to the current count plus additionalSize and asks the cell
		// storage for the same extra room on this axis, so both grow together.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 163, 115, 124 })]
		internal protected override void ensureAdditionalCapacity(int additionalSize)
		{
			axisTuples.ensureCapacity(getTuplesCount() + additionalSize);
			resultSet.getDataCellsStorage().ensureAdditionalCapacity(qvAxis.getAxisName(), additionalSize);
		}
		
		// Opens newTuplesSize null positions at insertPosition, renumbers every tuple behind them,
		// and adds matching rows or columns to the cell storage. Example: with 5 tuples, inserting
		// 2 at position 1 gives 7 entries, with nulls at 1 and 2, and the tuples now at 3 to 6 get
		// those indexes.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
	160, 169, 184, 112, 55, 232, 69, 117, 114, 101, 146
})]
		internal protected override void insertSlots(int insertPosition, int newTuplesSize)
		{
			((global::java.util.List) axisTuples).addAll(insertPosition, (global::java.util.Collection) global::java.util.Arrays.asList((object[]) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple[newTuplesSize]));
			// Tuples before insertPosition keep their index, so only the shifted tail, up to
			// size(), is renumbered.
			for (int index = insertPosition + newTuplesSize, total = size(); index < total; index++)
			{
				((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase) ((global::java.util.List) axisTuples).get(index)).setIndexOnAxis(index);
			}
			// The axis name is compared by reference to the ROWS constant; any other axis gets
			// columns instead.
			if ((object) qvAxis.getAxisName() == (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
			{
				resultSet.getDataCellsStorage().addRows(insertPosition, newTuplesSize);
			}
			else
			{
				resultSet.getDataCellsStorage().addColumns(insertPosition, newTuplesSize);
			}
		}
		
		// Replaces the entry at position, such as a null slot opened by insertSlots, without
		// setting the tuple's stored index.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 186, 110 })]
		internal protected override void setTuple(int position, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple tuple)
		{
			((global::dramevel.ip.bi.@base.application.@base.IModifiableList) axisTuples).set(position, tuple);
		}
		
		// Removes the range from first to last from the tuple list only; neither the cell storage
		// nor the remaining tuples' indexes change here.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 192, 109 })]
		internal protected override void removeTuplesInternal(int first, int last)
		{
			((global::dramevel.ip.bi.@base.application.@base.IModifiableList) axisTuples).remove(first, last);
		}
		
		// Empties the tuple list but keeps the list object, whereas destroyData drops it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 198, 107 })]
		internal protected override void clean()
		{
			((global::dramevel.ip.bi.@base.application.@base.IModifiableList) axisTuples).clear();
		}
		
		// Returns null, not an empty iterator, when no list exists; otherwise it returns a list
		// iterator starting at startPosition.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(I)Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/" +
			"tuples/RsAxisTupleBase;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 208, 107, 130 })]
		public override global::java.util.Iterator getTuplesIterator(int startPosition)
		{
			if (axisTuples == null)
			{
				return null;
			}
			object listIterator = ((global::java.util.List) axisTuples).listIterator(startPosition);

			global::java.util.Iterator iterator = listIterator as global::java.util.Iterator;
			// Throws IncompatibleClassChangeError if the list hands back something that is not a
			// java.util.Iterator.
			if (!(listIterator is global::java.util.Iterator) && listIterator != null)
			{
				throw new global::java.lang.IncompatibleClassChangeError("java.util.Iterator");
			}
			return iterator;
		}
		
		// An artificial axis reports exactly one data entry; any other axis reports its tuple
		// count.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 224, 107, 130 })]
		public override int getDataCount()
		{
			if (hasArtificalTuple)
			{
				return 1;
			}
			return getTuplesCount();
		}
		
		public override void resetValueCheck()
		{
		}
		
		// Typed access through IRsAxisTuple, returning the same object getTuple finds.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 1)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.NameSigAttribute("getTuple", "(I)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getTupleAsRsAxisTuple(int index)
		{
			return getTuple(index);
		}
		
		// Typed access through IRsAxisTupleBase, returning the same object getTuple finds.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge)]
		[global::IKVM.Attributes.NameSigAttribute("getTuple", "(I)Ldramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase" +
			";")]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase getTupleAsRsAxisTupleBase(int index)
		{
			return getTuple(index);
		}

		// This and the explicit interface members below forward to the class's own methods, so
		// calls through any of these interfaces reach the same implementation.
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBaseInt
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon.getResultSet()
		{
				return this.getResultSet();
		}


		[global::IKVM.Attributes.HideFromJavaAttribute()]
		global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase.getTuple(int index)
		{
				return getTupleAsRsAxisTupleBase(index);
		}


		[global::IKVM.Attributes.HideFromJavaAttribute()]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis.getTuple(int index)
		{
				return getTupleAsRsAxisTuple(index);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis.getAxis()
		{
				return getAxis();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis.getOtherRsAxis()
		{
				return getOtherRsAxis();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getQueryView()
		{
				return getQueryView();
		}		

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getResultSet()
		{
				return this.getResultSet();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
				return getQueryView();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
		{
				return this.getSelector();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
				return this.getSelector();
		}
	}
}
