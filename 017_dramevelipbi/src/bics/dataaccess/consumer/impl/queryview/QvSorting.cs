/*
 * Holds the sort settings of one query-view characteristic and adds sorting by the value of a data
 * cell to the inherited member and default sorting. In DATA_CELL_VALUE mode it keeps a current
 * data cell and an optional list of characteristic members, the member context, that narrows which
 * cells are compared. For a sign-reversed cell, the direction is reversed on the way into the base
 * and reversed again on the way out. Provider sync sends the cell, direction and member context to
 * the provider when the provider supports them. Otherwise the sorting happens here:
 * prepareForTupleElementSorting must run before sortTupleElements, which reorders sibling tuple
 * elements and returns per-axis-index shifts.
 */
using System;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvSortingInternal"
	})]
	public class QvSorting : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Sorting, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvSortingInternal
	{
		// Set by setupQvSorting. Its data cells are searched for the provider's cell there, and
		// its provider object and conditions are read in setSortByDataCell and
		// isConsumerSortingRequired.
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal queryView;
		// Cell whose values drive DATA_CELL_VALUE sorting. It is not cleared when the type
		// changes, so getDataCell hides it behind a type check.
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell currentDataCell;
		// Member context, created lazily by getSortByDataCellMemberContext with this sorting
		// listening to it. It is null until that first call, so most readers check for null before
		// using it.
		[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
		private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase dataCellMemberContext;
		// Created on the first prepareForTupleElementSorting, bound to this sorting, and reused
		// for later sorts after being prepared again.
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.RsAxisTupleElementComparator tupleElementComparator;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			75,
			112,
			162
		})]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getDataCell()
		{
			// The cell is reported only in DATA_CELL_VALUE mode; in any other mode this returns
			// null even if a cell is still stored.
			if ((object)this.getType() != (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE)
			{
				return null;
			}
			return this.currentDataCell;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			112,
			103,
			107,
			107,
			171
		})]
		protected internal override void setSortingTypeInternal(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type sortingType)
		{
			base.setSortingTypeInternal(sortingType);
			// The base type is set first. Any event the clear raises therefore reaches onEvent
			// with the type already changed, and a later switch back to DATA_CELL_VALUE starts
			// with an empty context. The list object and its listener are kept.
			if ((object)sortingType != (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE && this.dataCellMemberContext != null)
			{
				((global::dramevel.ip.bi.@base.application.@base.IModifiableList)this.dataCellMemberContext).clear();
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			184,
			108,
			125,
			107,
			18,
			232,
			69,
			103
		})]
		private void syncTupleSortingToProvider(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSortingTupleSupport provider)
		{
			// A new list is built on every call, so the provider always receives a full
			// replacement and never a diff.
			global::dramevel.ip.bi.@base.application.@base.IModifiableListBase modifiableListBase = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Sorting)this).getSessionAnchor());
			global::java.util.Iterator iterator = ((global::java.util.List)this.dataCellMemberContext).iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember iQvCharacteristicMember = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)((object)iterator.next());
				// Members that are not IInfoObjectMemberBase have no provider member and are
				// skipped, so the provider's list can be shorter than the context.
				if ((object)iQvCharacteristicMember is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberBase)
				{
					((global::dramevel.ip.bi.@base.application.@base.IModifiableList)modifiableListBase).add((object)((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberBase)((object)iQvCharacteristicMember)).getProviderMember());
				}
			}
			provider.setSortByDataCellMemberContext(modifiableListBase);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			68,
			135,
			112,
			155,
			199
		})]
		public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction getDirection()
		{
			// The base holds the direction as applied to the stored values. setDirection reversed
			// it for a sign-reversed cell, so reversing it here returns what the caller set:
			// setting d stores reverse(d), and this returns d.
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction = base.getDirection();
			if ((object)this.getType() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE && this.getDataCell() != null && this.getDataCell().hasSignReversal())
			{
				direction = direction.getReverseDirection();
			}
			return direction;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			65,
			108
		})]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;)Z")]
		private bool applyTupleElementSorting(global::java.util.List elements)
		{
			// Sorts the sibling list in place with the prepared comparator. Collections.sort is
			// stable, so equal elements keep their prior order. The result is always true; the
			// real change test is done by setTupleElementSortingShifts.
			global::java.util.Collections.sort(elements, this.tupleElementComparator);
			return true;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("([ILjava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;)Z")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			245,
			103,
			103,
			103,
			162,
			131,
			104,
			111,
			112,
			144,
			140,
			147,
			107,
			166,
			147,
			107,
			198,
			113,
			229,
			43,
			238,
			92,
			104,
			111,
			127,
			66,
			178,
			136,
			103,
			131,
			107,
			52,
			238,
			70,
			238,
			47,
			238,
			84
		})]
		private bool setTupleElementSortingShifts(int[] shift, global::java.util.List elements)
		{
			// The first loop finds the span of axis indexes each element covers, widened to
			// include its descendants. It also finds position, the lowest first index, which is
			// where the sibling block starts. The second loop walks the new order, moves each span
			// so it starts at position, adds the move to shift for each index in the span, and
			// advances position by the span length.
			int count = elements.size();
			int[] firstIndexes = new int[count];
			int[] lastIndexes = new int[count];
			// -1 means not yet set; axis indexes are taken as non-negative.
			int position = -1;
			int changed = 0;
			for (int i = 0; i < count; i++)
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement iRsAxisTupleElement = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)((object)elements.get(i));
				firstIndexes[i] = iRsAxisTupleElement.getFirstTuple().getAxisIndex();
				lastIndexes[i] = iRsAxisTupleElement.getLastTuple().getAxisIndex();
				if (iRsAxisTupleElement.hasChildren())
				{
					// Descendants can lie outside the element's own tuples. Widening the span
					// makes the whole subtree move together with its element.
					int axisIndex = iRsAxisTupleElement.getFirstDescendant().getFirstTuple().getAxisIndex();
					if (axisIndex < firstIndexes[i])
					{
						firstIndexes[i] = axisIndex;
					}
					axisIndex = iRsAxisTupleElement.getLastDescendant().getLastTuple().getAxisIndex();
					if (axisIndex > lastIndexes[i])
					{
						lastIndexes[i] = axisIndex;
					}
				}
				if (position == -1 || position > firstIndexes[i])
				{
					position = firstIndexes[i];
				}
			}
			for (int i = 0; i < count; i++)
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement iRsAxisTupleElement = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)((object)elements.get(i));
				// Two consecutive result members with the same parent: position steps back by the
				// previous span, so this element starts where the previous one started instead of
				// after it.
				if (i > 0 && ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)((object)elements.get(i - 1))).getCharacteristicMember().getType().isResult() && iRsAxisTupleElement.getCharacteristicMember().getType().isResult() && (object)((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)((object)elements.get(i - 1))).getParent() == (object)iRsAxisTupleElement.getParent())
				{
					position -= lastIndexes[i - 1] - firstIndexes[i - 1] + 1;
				}
				// Example: spans A=[10,11], B=[12,14], C=[15,15], sorted to C,A,B, with position
				// 10. C gets -5 at index 15 and position becomes 11. A gets +1 at 10..11 and
				// position becomes 13. B gets +1 at 12..14. The new starts are C=10, A=11, B=13.
				int shift2 = position - firstIndexes[i];
				if (shift2 != 0)
				{
					changed = 1;
					for (int j = firstIndexes[i]; j <= lastIndexes[i]; j++)
					{
						// Shifts are added, not assigned, so values already in the caller's array
						// build up. The array must reach the highest last index.
						shift[j] += shift2;
					}
				}
				position += lastIndexes[i] - firstIndexes[i] + 1;
			}
			// True only if some element actually moved; an order that is already sorted yields
			// false.
			return changed != 0;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			133,
			135,
			107
		})]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
		public override global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getTypes()
		{
			// Reads the base type list, then has the base enforce DATA_CELL_VALUE as a supported
			// type before returning that list.
			global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList result = base.getTypes();
			base.enforceSupportedType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE);
			return result;
		}
		// Has no body. createQvSorting creates instances through the object factory and then calls
		// setupQvSorting.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(48)]
		public QvSorting()
		{
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			18,
			135,
			123,
			138
		})]
		public static global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvSortingInternal createQvSorting(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal baseObject, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting providerSorting, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal queryView)
		{
			// The instance comes from ObjectFactoryService under the characteristic's session
			// anchor, not from new. setup runs right away, so callers should use this method
			// rather than the constructor.
			global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = baseObject.getSessionAnchor();
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvSortingInternal iQvSortingInternal = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvSortingInternal)global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.ClassLiteral<global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvSorting>.Value);
			iQvSortingInternal.setupQvSorting(baseObject, presentationType, providerSorting, queryView);
			return iQvSortingInternal;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			36,
			139,
			136,
			112,
			135,
			177,
			101,
			140,
			108,
			231,
			60,
			232,
			73
		})]
		public virtual void setupQvSorting(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal baseObject, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting providerSorting, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal queryView)
		{
			// baseObject is passed for two base parameters. The false flag and the provider's
			// current state are handled by the base.
			base.setupSorting(baseObject, presentationType, baseObject, providerSorting, false);
			this.queryView = queryView;
			// currentSortingType here is the value left by the base setup. Only in DATA_CELL_VALUE
			// mode does the consumer cell need to be looked up.
			if ((object)this.currentSortingType == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE)
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell providerObject = providerSorting.getDataCell();
				global::java.util.Iterator iterator = this.queryView.getDataCells().unmodifiableIterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvDataCellInternal iQvDataCellInternal = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvDataCellInternal)iterator.next();
					// Matches by reference on the provider object. The loop does not stop at a
					// match, so the last match wins. With no match, currentDataCell stays null and
					// getDataCell returns null.
					if (iQvDataCellInternal.getProviderObject() == (object)providerObject)
					{
						this.currentDataCell = iQvDataCellInternal;
					}
				}
			}
		}
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView()
		{
			return this.queryView;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			82,
			112,
			155,
			200,
			103
		})]
		public override void setDirection(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction)
		{
			// The same reversal as getDirection, applied before storing. The base therefore holds
			// the direction for the sign-reversed values, and getDirection undoes it.
			if ((object)this.getType() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE && this.getDataCell() != null && this.getDataCell().hasSignReversal())
			{
				direction = direction.getReverseDirection();
			}
			base.setDirection(direction);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			98,
			124,
			103,
			107,
			102,
			117,
			155,
			103,
			139
		})]
		public virtual void setSortByDataCell(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell)
		{
			// Nothing happens when already in DATA_CELL_VALUE mode on the same cell, compared by
			// reference, so repeat calls raise no event.
			if ((object)this.getType() != (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE || (object)this.currentDataCell != (object)dataCell)
			{
				// The cell is stored before the type change and the sync, because the provider
				// sync in synchronizeProviderSorting reads currentDataCell.
				this.currentDataCell = dataCell;
				this.setSortingTypeInternal(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE);
				this.synchronizeProviderSorting();
				// Listening to the provider object lets onEvent sync again when the provider's
				// sorting capabilities change.
				if ((object)this.queryView.getProviderObject() is global::dramevel.ip.bi.@base.@event.IEventSource)
				{
					((global::dramevel.ip.bi.@base.@event.IEventSource)this.queryView.getProviderObject()).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.PROVIDER_SORTING_CAPABILITY_CHANGED, this);
				}
				// Clears the inherited member-sort info object, since sorting is now by cell value
				// and not by members.
				this.currentSortByMembersInfoObject = null;
				this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			122,
			107,
			113,
			177
		})]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
		public virtual global::dramevel.ip.bi.@base.application.@base.IModifiableList getSortByDataCellMemberContext()
		{
			// Created on first use and the same list is returned afterwards. Callers edit it
			// directly, and the registered listener routes those edits to onEvent.
			if (this.dataCellMemberContext == null)
			{
				this.dataCellMemberContext = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor());
				((global::dramevel.ip.bi.@base.@event.IEventSource)this.dataCellMemberContext).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			}
			return this.dataCellMemberContext;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			68,
			145,
			123,
			112,
			145,
			107,
			159,
			1,
			145,
			182,
			113,
			103,
			135,
			101,
			108,
			123,
			107,
			240,
			60,
			232,
			73,
			107,
			101,
			171,
			117,
			102,
			101,
			135
		})]
		public override void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
		{
			// There are three paths: edits to the member context, changes in the provider's
			// capabilities, and everything else, which goes to the base.
			if ((object)@event.getSourceObject() == (object)this.dataCellMemberContext)
			{
				if ((object)this.getType() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE && this.dataCellMemberContext != null)
				{
					// In DATA_CELL_VALUE mode a context edit is sent to the provider only when it
					// accepts tuple context. Either way STATE_CHANGED is raised.
					if ((object)this.providerSorting is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSortingTupleSupport)
					{
						this.syncTupleSortingToProvider((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSortingTupleSupport)this.providerSorting);
					}
					this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
				}
				else if (this.getInfoObject() != null && (object)this.getInfoObject() is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)
				{
					// Outside DATA_CELL_VALUE mode, a context edit on a characteristic is still
					// announced. On a drill axis, a non-empty context first empties the contexts
					// of the other characteristics there, so only this one keeps one.
					global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis axis = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)this.getInfoObject()).getAxis();
					if (axis != null && axis.getAxisName().isDrillAxis())
					{
						// An empty context skips the loop. If the clears below raise events, the
						// other sortings see an empty list here and clear nothing further.
						if (((global::java.util.List)this.dataCellMemberContext).size() > 0)
						{
							global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList characteristics = axis.getCharacteristics();
							global::java.util.Iterator iterator = ((global::java.util.List)characteristics).iterator();
							while (iterator.hasNext())
							{
								global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iQvCharacteristic = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)iterator.next();
								// Characteristics are compared by name so this one is skipped.
								// Only those supporting result-set sorting have a sorting to
								// clear.
								if (!global::java.lang.String.instancehelper_equals(iQvCharacteristic.getName(), this.getInfoObject().getName()) && iQvCharacteristic.supportsResultSetSorting())
								{
									iQvCharacteristic.getResultSetSorting().getSortByDataCellMemberContext().clear();
								}
							}
						}
						this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
					}
					else
					{
						this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
					}
				}
			}
			else if ((object)@event.getType() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.PROVIDER_SORTING_CAPABILITY_CHANGED)
			{
				// The provider's abilities changed, so the current settings are sent again.
				this.synchronizeProviderSorting();
			}
			else
			{
				base.onEvent(@event);
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			113,
			112,
			117,
			127,
			1,
			108,
			162,
			162
		})]
		protected internal override bool synchronizeProviderSorting(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting providerSorting)
		{
			// In DATA_CELL_VALUE mode the provider is updated only if it lists that type;
			// otherwise false is returned and the provider is left as it was. providerSorting is
			// cast to IProviderQvSorting, and currentDataCell must be set.
			if ((object)this.currentSortingType == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE)
			{
				if (providerSorting.getTypes().contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE))
				{
					((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting)providerSorting).set((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell)((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)this.currentDataCell).getProviderObject());
					// Passes the direction as getDirection returns it, after its sign-reversal
					// handling.
					providerSorting.setDirection(this.getDirection());
					return true;
				}
				return false;
			}
			else
			{
				return base.synchronizeProviderSorting(providerSorting);
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			79,
			163,
			104,
			118,
			127,
			3,
			107,
			2,
			232,
			69,
			127,
			1,
			109,
			108,
			194,
			105,
			191,
			11
		})]
		public override bool isConsumerSortingRequired(bool checkPredefinedMembers)
		{
			// The base answer stands if it is true or if the type is DEFAULT. Otherwise any
			// query-view condition that needs consumer sorting forces true.
			bool sortingRequired = base.isConsumerSortingRequired(checkPredefinedMembers);
			if (!sortingRequired && (object)this.getType() != (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT)
			{
				global::java.util.Iterator iterator = ((global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this.queryView.getConditions()).iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvConditionInternal iQvConditionInternal = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvConditionInternal)iterator.next();
					if (iQvConditionInternal.isConsumerSortingRequired())
					{
						return true;
					}
				}
				// For cell-value sorting on a QvCharacteristic, native result aggregation means no
				// consumer sort. Without it, the last aggregation mode decides:
				// [DEFAULT_AGGREGATION, X] gives true, while [X, DEFAULT_AGGREGATION] or an empty
				// list gives false.
				if ((object)this.getType() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE && (object)this.baseInfoObject is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvCharacteristic)
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvCharacteristic qvCharacteristic = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvCharacteristic)this.baseInfoObject;
					if (qvCharacteristic.supportsNativeResultAggregations())
					{
						return false;
					}
					global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList resultAggregationModes = qvCharacteristic.getResultAggregationModes();
					if (!((global::java.util.List)resultAggregationModes).isEmpty() && (object)((global::java.util.List)resultAggregationModes).get(((global::java.util.List)resultAggregationModes).size() - 1) != (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION)
					{
						return true;
					}
					return false;
				}
			}
			// Reached for other types, or for a base info object that is not a QvCharacteristic;
			// the result is the base answer, false here.
			return sortingRequired;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			164,
			135,
			102,
			127,
			13,
			176,
			145,
			98,
			101,
			226,
			69
		})]
		public override bool isSortingSupportedByProvider()
		{
			// Refines the base answer only in DATA_CELL_VALUE mode with a non-empty member
			// context. The provider must then accept tuple context. As a side effect, this check
			// sends the context to the provider when it does.
			bool supported = base.isSortingSupportedByProvider();
			if (supported && (object)this.getType() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE && this.dataCellMemberContext != null && ((global::java.util.List)this.dataCellMemberContext).size() > 0)
			{
				if ((object)this.providerSorting is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSortingTupleSupport)
				{
					this.syncTupleSortingToProvider((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSortingTupleSupport)this.providerSorting);
					supported = true;
				}
				else
				{
					// The provider can sort by cell but cannot take the member context, so sorting
					// has to fall back to the consumer.
					supported = false;
				}
			}
			return supported;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			207,
			130,
			123,
			162,
			146,
			136,
			134,
			137,
			134,
			141,
			107,
			108,
			231,
			70
		})]
		[global::IKVM.Attributes.Signature("(ILjava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;[I)Z")]
		public virtual bool sortTupleElements(int focusElementIndex, global::java.util.List elements, int[] shift)
		{
			bool sorted = false;
			// In DEFAULT mode the elements are sorted only when the base asks for a default sort;
			// otherwise shift is left untouched.
			if ((object)this.currentSortingType == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT && !base.performSortByDefault())
			{
				return false;
			}
			// Null lists and lists of fewer than two elements have nothing to reorder and return
			// false.
			if (elements != null && elements.size() > 1)
			{
				// The list is reordered in place before the shift check. It stays reordered even
				// when no position changed and false is returned.
				sorted = this.applyTupleElementSorting(elements);
				if (sorted)
				{
					sorted = this.setTupleElementSortingShifts(shift, elements);
					if (sorted)
					{
						// All elements are siblings, so the parent of the first is the parent of
						// all. It is told the new child order only when positions really moved.
						global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement rsAxisTupleElement = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement)((object)elements.get(0));
						if ((object)rsAxisTupleElement.getParent() != null)
						{
							global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement rsAxisTupleElement2 = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement)((object)rsAxisTupleElement.getParent());
							rsAxisTupleElement2.notifyNewChildOrder(elements);
						}
					}
				}
			}
			return sorted;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			57,
			107,
			172,
			110
		})]
		public virtual void prepareForTupleElementSorting(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBaseInt resultSet, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis, int elementIndex)
		{
			// Must be called before sortTupleElements. The comparator is reused, but prepare runs
			// on every call, so it reflects the latest result set, axis and element index.
			if (this.tupleElementComparator == null)
			{
				this.tupleElementComparator = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.RsAxisTupleElementComparator(this);
			}
			this.tupleElementComparator.prepare(resultSet, axis, elementIndex);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			84,
			135,
			107,
			105,
			139,
			127,
			11,
			198,
			112,
			194,
			123,
			220
		})]
		public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation()
		{
			// MEMBERS defers to the base. DEFAULT returns KEY for date/time or numeric member
			// names, null for structures, and otherwise the first result-set presentation. Every
			// other type, including DATA_CELL_VALUE, returns null.
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type type = this.getType();
			if ((object)type == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS)
			{
				return base.getPresentation();
			}
			if ((object)type == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT)
			{
				if (this.baseInfoObject.getMemberNameValueType().isDateTime() || this.baseInfoObject.getMemberNameValueType().isNumber())
				{
					return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
				}
				if ((object)this.baseInfoObject is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructure)
				{
					return null;
				}
				// An info object with no result-set presentations falls through to null.
				if (((global::java.util.List)((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject)this.baseInfoObject).getResultSetPresentations()).size() > 0)
				{
					return (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)((global::java.util.List)((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject)this.baseInfoObject).getResultSetPresentations()).get(0);
				}
			}
			return null;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			110,
			112,
			108,
			113,
			170,
			113,
			141
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Direction;>;")]
		public virtual global::java.util.List getSupportedDirectionsForType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type type)
		{
			// The provider's list is used only when it is a query-view sorting that supports the
			// type.
			if (this.providerSorting is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting)
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting iProviderQvSorting = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting)this.providerSorting;
				if (iProviderQvSorting.getTypes().contains(type))
				{
					return iProviderQvSorting.getSupportedDirectionsForType(type);
				}
			}
			// This goes through this class's getTypes, which also enforces DATA_CELL_VALUE. A type
			// known here but not to the provider allows every direction constant; an unknown type
			// gets an empty list.
			if (this.getTypes().contains(type))
			{
				return global::java.util.Arrays.asList(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.getAllConstants());
			}
			return global::java.util.Collections.emptyList();
		}
	}
}
