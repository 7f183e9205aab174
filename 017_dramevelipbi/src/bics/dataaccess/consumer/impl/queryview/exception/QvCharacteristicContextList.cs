/*
 * Holds the characteristic contexts of one QvException and runs that exception's checks over them,
 * along with default contexts it builds for selectable characteristics that have no explicit
 * context. The checks build on each other. checkSelectionSpace fills the default-context array
 * when the default operator is RESULT. checkSelectionState and checkListGeometry then walk the
 * explicit and default contexts alike, and checkListGeometry also builds the per-axis arrays that
 * checkTuple reads. add, indexed add and set reject contexts owned by another exception, and the
 * DOM callbacks create, remove or re-parse contexts by name or by index.
 */
#pragma warning disable 109


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception
{
	using global::java;
	using global::java.lang;
	using global::java.util;
	using global::dramevel.ip.bi.@base.application.@base;
	using global::dramevel.ip.bi.@base.application.@base.impl;
	using global::dramevel.ip.bi.@base.service.xml;
	using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
	using global::dramevel.ip.bi.bics.dataaccess.@base.impl;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
	using global::dramevel.ip.bi.bics.exceptions;
	using global::System;
	using global::System.Runtime.CompilerServices;
	using global::System.Threading;
	using IKVM.Attributes;
	using IKVM.Runtime;


	/// <summary>
	/// A unique, modifiable list bound to one exception; every element is expected to be a
	/// QvCharacteristicContext, since each check and each insertion casts to that type.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.base.IStateDomListExtension" })]
	public class QvCharacteristicContextList : UniqueModifiableList, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomListExtension, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList, global::java.util.Collection, global::java.util.List
	{
		// Number of filled slots at the front of defaultCharacteristicContext. It can be smaller
		// than the array length, so loops must stop here and not at the array length.
		private int defaultCharacteristicContextSize;

		// Owning exception; insertions compare each context's exception against this reference by
		// identity.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private QvException exception;

		// Default contexts built by checkSelectionSpace. Only indexes below
		// defaultCharacteristicContextSize are valid.
		private QvCharacteristicContext[] defaultCharacteristicContext;

		// Indexed by a characteristic's position on the rows axis; a null slot means that position
		// needs no member check. Built by checkListGeometry.
		private QvCharacteristicContext[] rowsTupleContext;

		// Same layout as rowsTupleContext, but for the columns axis.
		private QvCharacteristicContext[] columnsTupleContext;

		// Count of non-null slots in columnsTupleContext; zero lets checkTuple accept columns
		// tuples at once.
		private int activeColumnsTuple;

		// Count of non-null slots in rowsTupleContext; zero lets checkTuple accept rows tuples at
		// once.
		private int activeRowsTuple;

		[LineNumberTable(new byte[] { 159, 186, 232, 48, 231, 81, 109, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public QvCharacteristicContextList(QvException exception)
		{
			// Stays zero until checkSelectionSpace runs, so the checks skip default contexts
			// before then.
			defaultCharacteristicContextSize = 0;
			// Sets up the base list with the exception's session anchor and an initial capacity of
			// zero.
			setup(exception.getSessionAnchor(), 0);
			this.exception = exception;
		}

		[LineNumberTable(new byte[]
		{
			18, 135, 101, 140, 107, 226, 60, 232, 73, 149,
			177, 108, 135, 104, 101, 108, 110, 104, 101, 230,
			59, 232, 74, 109, 167, 112, 105, 143, 108, 123,
			125, 238, 57, 236, 77, 104, 115, 2, 240, 71
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool checkSelectionSpace()
		{
			// Every explicit context must pass; the first failure returns false before any default
			// contexts are built.
			Iterator iterator = ((ModifiableList)this).iterator();
			while (iterator.hasNext())
			{
				QvCharacteristicContext qvCharacteristicContext = (QvCharacteristicContext)iterator.next();
				if (!qvCharacteristicContext.checkSelectionSpace())
				{
					return false;
				}
			}
			// Default contexts exist only for the RESULT operator; with any other operator the
			// earlier default array and size are left untouched.
			if (((object)exception.getDefaultCharacteristicContextOperator() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.RESULT))
			{
				IUnmodifiableList selectableCharacteristicsExt = exception.getQueryView().getSelectableCharacteristicsExt();
				// Marks which selectable characteristics already have an explicit context; remaining
				// counts those left. Example: 6 selectable, 2 explicit gives an array of 4.
				bool[] array = new bool[selectableCharacteristicsExt.size()];
				iterator = ((ModifiableList)this).iterator();
				int remaining = selectableCharacteristicsExt.size();
				while (iterator.hasNext())
				{
					// A context whose characteristic is not selectable is skipped, so it does not
					// reduce remaining.
					int index = selectableCharacteristicsExt.indexOf((object)((QvCharacteristicContext)iterator.next()).getCharacteristic());
					if (index >= 0)
					{
						array[index] = true;
						remaining--;
					}
				}
				// Sized for every unmarked characteristic, but structures are skipped below. For
				// example, 4 unmarked with 1 structure fills 3 of 4 slots, and the size counter
				// records 3.
				defaultCharacteristicContext = new QvCharacteristicContext[remaining];
				defaultCharacteristicContextSize = 0;
				int i = 0;
				int count = selectableCharacteristicsExt.size();
				while (i < count)
				{
					if (!array[i])
					{
						IQvCharacteristicInternal iQvCharacteristicInternal = (IQvCharacteristicInternal)selectableCharacteristicsExt.get(i);
						if (!(iQvCharacteristicInternal is IQvStructure))
						{
							// Each default context is created for this exception and given the
							// exception's default operator, here RESULT.
							defaultCharacteristicContext[defaultCharacteristicContextSize] = new QvCharacteristicContext(exception, iQvCharacteristicInternal, true);
							defaultCharacteristicContext[defaultCharacteristicContextSize].setOperator(exception.getDefaultCharacteristicContextOperator());
							defaultCharacteristicContextSize++;
						}
					}
					i++;
				}
				// Default contexts are checked only after all of them are built, so a failure
				// still leaves the array filled for the later checks.
				int contextIndex = 0;
				while (contextIndex < defaultCharacteristicContextSize)
				{
					if (!defaultCharacteristicContext[contextIndex].checkSelectionSpace())
					{
						return false;
					}
					contextIndex++;
				}
			}
			return true;
		}

		[LineNumberTable(new byte[] { 82, 135, 101, 140, 107, 226, 60, 232, 73, 103, 114, 2, 237, 70 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool checkSelectionState()
		{
			Iterator iterator = ((ModifiableList)this).iterator();
			while (iterator.hasNext())
			{
				QvCharacteristicContext qvCharacteristicContext = (QvCharacteristicContext)iterator.next();
				if (!qvCharacteristicContext.checkSelectionState())
				{
					return false;
				}
			}
			// Reads whatever the last checkSelectionSpace call left; before that call the count is
			// zero and only explicit contexts are checked.
			int count = defaultCharacteristicContextSize;
			for (int i = 0; i < count; i++)
			{
				if (!defaultCharacteristicContext[i].checkSelectionState())
				{
					return false;
				}
			}
			return true;
		}

		[LineNumberTable(new byte[]
		{
			109, 135, 101, 140, 107, 226, 60, 232, 73, 149,
			110, 114, 2, 232, 72, 127, 6, 127, 6, 103,
			103, 135, 101, 108, 107, 104, 118, 111, 110, 123,
			111, 110, 101, 255, 26, 53, 235, 79, 117, 111,
			114, 111, 118, 118, 110, 123, 118, 110, 101, 255,
			26, 54, 236, 80
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool checkListGeometry()
		{
			Iterator iterator = ((ModifiableList)this).iterator();
			while (iterator.hasNext())
			{
				QvCharacteristicContext qvCharacteristicContext = (QvCharacteristicContext)iterator.next();
				if (!qvCharacteristicContext.checkListGeometry())
				{
					return false;
				}
			}
			// Default contexts are checked only for RESULT, matching the condition under which
			// checkSelectionSpace built them.
			if (((object)exception.getDefaultCharacteristicContextOperator() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.RESULT))
			{
				int i = 0;
				int outerCount = defaultCharacteristicContextSize;
				while (i < outerCount)
				{
					if (!defaultCharacteristicContext[i].checkListGeometry())
					{
						return false;
					}
					i++;
				}
			}
			// The tuple arrays are rebuilt on each call, sized by the characteristic count of each
			// axis, and both counters reset so that repeated calls do not pile up.
			rowsTupleContext = new QvCharacteristicContext[((List)exception.getQueryView().getRowsAxis().getCharacteristics()).size()];
			columnsTupleContext = new QvCharacteristicContext[((List)exception.getQueryView().getColumnsAxis().getCharacteristics()).size()];
			activeColumnsTuple = 0;
			activeRowsTuple = 0;
			iterator = ((ModifiableList)this).iterator();
			while (iterator.hasNext())
			{
				QvCharacteristicContext qvCharacteristicContext2 = (QvCharacteristicContext)iterator.next();
				// Only contexts that report a member check is needed take a slot; the others leave
				// their position null.
				if (qvCharacteristicContext2.memberCheckNecessary())
				{
					IQvCharacteristic characteristic = qvCharacteristicContext2.getCharacteristic();
					if (((object)characteristic.getAxis().getAxisName() == (object)Axis.ROWS))
					{
						rowsTupleContext[characteristic.getIndex()] = qvCharacteristicContext2;
						activeRowsTuple++;
					}
					else if (((object)characteristic.getAxis().getAxisName() == (object)Axis.COLUMNS))
					{
						columnsTupleContext[characteristic.getIndex()] = qvCharacteristicContext2;
						activeColumnsTuple++;
					}
					else
					{
						// A context that needs a member check but sits on neither the rows nor the
						// columns axis ends the check with InvalidExceptionCheck naming the
						// characteristic.
						BicsBaseRuntimeException.dky();
						throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidExceptionCheck", new object[]
						{
							new StringBuilder("MemberCheck for ").append(characteristic.getName()).ToString()
						}));
					}
				}
			}
			// Default contexts fill their slots after the explicit ones, using the same placement
			// and error rules.
			if (((object)exception.getDefaultCharacteristicContextOperator() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.RESULT))
			{
				int j = 0;
				int innerCount = defaultCharacteristicContextSize;
				while (j < innerCount)
				{
					if (defaultCharacteristicContext[j].memberCheckNecessary())
					{
						IQvCharacteristic characteristic2 = defaultCharacteristicContext[j].getCharacteristic();
						if (((object)characteristic2.getAxis().getAxisName() == (object)Axis.ROWS))
						{
							rowsTupleContext[characteristic2.getIndex()] = defaultCharacteristicContext[j];
							activeRowsTuple++;
						}
						else if (((object)characteristic2.getAxis().getAxisName() == (object)Axis.COLUMNS))
						{
							columnsTupleContext[characteristic2.getIndex()] = defaultCharacteristicContext[j];
							activeColumnsTuple++;
						}
						else
						{
							BicsBaseRuntimeException.dky();
							throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidExceptionCheck", new object[]
							{
								new StringBuilder("MemberCheck for ").append(characteristic2.getName()).ToString()
							}));
						}
					}
					j++;
				}
			}
			// Returns true whenever no context fails and nothing throws; the tuple arrays are then
			// ready for checkTuple.
			return true;
		}

		[LineNumberTable(new byte[]
		{
			160, 115, 122, 107, 130, 103, 101, 107, 130, 135,
			110, 124, 2, 232, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool checkTuple(IRsAxisTuple tuple)
		{
			// Requires checkListGeometry to have run first, since it builds the arrays and
			// counters read here.
			QvCharacteristicContext[] array;
			if (((object)tuple.getAxis().getAxis().getAxisName() == (object)Axis.ROWS))
			{
				if (activeRowsTuple == 0)
				{
					return true;
				}
				array = rowsTupleContext;
			}
			else
			{
				if (activeColumnsTuple == 0)
				{
					return true;
				}
				array = columnsTupleContext;
			}
			int i = 0;
			int count = tuple.size();
			// Position i of the tuple is checked against slot i of the axis array. A null slot is
			// skipped, and the first member that fails returns false.
			while (i < count)
			{
				if (array[i] != null && !array[i].checkMember(tuple.getElement(i)))
				{
					return false;
				}
				i++;
			}
			return true;
		}

		[LineNumberTable(new byte[] { 160, 201, 115, 112, 2, 232, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool isWindowingCompatible()
		{
			// True only when every explicit context is compatible; default contexts are not
			// consulted.
			Iterator iterator = ((ModifiableList)this).iterator();
			while (iterator.hasNext())
			{
				object context = iterator.next();
				if (!((QvCharacteristicContext)context).isWindowingCompatible())
				{
					return false;
				}
			}
			return true;
		}

		[LineNumberTable(new byte[] { 160, 150, 118, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool add(object o)
		{
			// Contexts are compared by reference to this list's exception; a context built for
			// another exception throws InvalidExceptionComponent, and the list is not changed.
			if (((object)((QvCharacteristicContext)o).getException() != (object)exception))
			{
				BicsBaseRuntimeException.dky();
				throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidExceptionComponent"));
			}
			return base.add(o);
		}

		[LineNumberTable(new byte[] { 6, 232, 36, 231, 93, 109, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public QvCharacteristicContextList(QvException exception, int initialCapacity)
		{
			defaultCharacteristicContextSize = 0;
			// Same as the single-argument constructor, but with a caller-chosen initial capacity
			// for the base list.
			setup(exception.getSessionAnchor(), initialCapacity);
			this.exception = exception;
		}

		[LineNumberTable(new byte[] { 160, 139, 118, 149, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void add(int index, object element)
		{
			// Same ownership rule as add(object), applied before inserting at the index.
			if (((object)((QvCharacteristicContext)element).getException() != (object)exception))
			{
				BicsBaseRuntimeException.dky();
				throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidExceptionComponent"));
			}
			base.add(index, element);
		}

		[LineNumberTable(new byte[] { 160, 161, 118, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object set(int index, object element)
		{
			// Same ownership rule, checked before the element at the index is replaced.
			if (((object)((QvCharacteristicContext)element).getException() != (object)exception))
			{
				BicsBaseRuntimeException.dky();
				throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidExceptionComponent"));
			}
			return base.set(index, element);
		}

		[LineNumberTable(new byte[] { 159, 71, 163, 114, 102, 129, 114, 106, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void createInstance(string name, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			// An unknown characteristic name returns without creating or adding anything.
			// Otherwise the context is parsed from the DOM first and then goes through add, so the
			// ownership check applies.
			int isDefault = (defaultState ? 1 : 0);
			IQvCharacteristic characteristic = exception.getQueryView().getCharacteristic(name);
			if (characteristic == null)
			{
				return;
			}
			QvCharacteristicContext qvCharacteristicContext = (QvCharacteristicContext)exception.createCharacteristicContext(characteristic);
			parser.parseQvCharacteristicContext(qvCharacteristicContext, domReader, isDefault != 0);
			add(qvCharacteristicContext);
		}

		[LineNumberTable(new byte[] { 160, 187, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void objectNotListedInDom(object @object, bool defaultState)
		{
			((ModifiableList)this).remove(@object);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(306)]
		public virtual bool setStateFromDom(int index, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			// Re-parses the existing context at the index in place; the parser's result is passed
			// back unchanged.
			return parser.parseQvCharacteristicContext((QvCharacteristicContext)((ModifiableList)this).get(index), domReader, defaultState);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(311)]
		public virtual bool setStateFromDom(string name, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			// Looks the context up by name through the base list, then parses it the same way as
			// the index overload.
			return parser.parseQvCharacteristicContext((QvCharacteristicContext)get(name), domReader, defaultState);
		}

		// These explicit interface members only forward to the base list or AbstractCollection
		// implementations and add no behaviour of their own.
		[HideFromJava]
		bool global::java.util.List.addAll(int index, Collection collection)
		{
			return addAll(index, collection);
		}

		[HideFromJava]
		bool global::java.util.List.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		bool global::java.util.List.Equals(object other)
		{
			return Equals(other);
		}

		[HideFromJava]
		int global::java.util.List.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		ListIterator global::java.util.List.listIterator(int index)
		{
			return listIterator(index);
		}

		[HideFromJava]
		bool global::java.util.List.removeAll(Collection collection)
		{
			return ((AbstractCollection)this).removeAll(collection);
		}

		[HideFromJava]
		bool global::java.util.List.retainAll(Collection collection)
		{
			return ((AbstractCollection)this).retainAll(collection);
		}

		[HideFromJava]
		global::java.util.List global::java.util.List.subList(int fromIndex, int toIndex)
		{
			return subList(fromIndex, toIndex);
		}

		[HideFromJava]
		object[] global::java.util.List.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}

		[HideFromJava]
		bool global::java.util.Collection.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		bool global::java.util.Collection.Equals(object other)
		{
			return Equals(other);
		}

		[HideFromJava]
		int global::java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		bool global::java.util.Collection.removeAll(Collection collection)
		{
			return ((AbstractCollection)this).removeAll(collection);
		}

		[HideFromJava]
		bool global::java.util.Collection.retainAll(Collection collection)
		{
			return ((AbstractCollection)this).retainAll(collection);
		}

		[HideFromJava]
		object[] global::java.util.Collection.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}

		[HideFromJava]
		bool global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		object[] global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}
	}
}
