/*
 * Keeps the member selection of one info object as a list of components mirrored onto an RFC table
 * of selection rows. The table is the real state: setup lazily rebuilds the list from it once,
 * turning rows into ProviderRange components. For a selection space on backend version 1009 or
 * later, setup first fetches the table by remote function when none was given. After setup, the
 * add, set and remove overrides write the same change into the table at the same index, so list
 * position and table row stay aligned. setStateContainer swaps the table and makes the next access
 * rebuild the list.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using IKVM.Internal;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.util;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentListExt",
		"dramevel.ip.bi.base.application.base.IObject"
	})]
	public class ProviderComponentList : ModifiableList, IProviderComponentListExt, IProviderComponentList, IProviderComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent, IObject, IUnmodifiableList, java.util.Collection, java.util.List
	{
		// False until setup has built the list from state. While it is false, list edits are not
		// mirrored into the table, and setup relies on that so it does not write rows back into
		// the table it is reading.
		private bool membersSetup;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ProviderSelectionObject providerSelectionObject;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Selection.SelectionType m_selectionType;

		// RFC table of selection rows backing the list. When it is null, setup yields an empty
		// list unless it can fetch a selection space.
		private IRfcTable state;

		internal ProviderInfoObject infoObject;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool fix;

		// Answer given by isSingleMemberSelection; setup changes it to FALSE when a
		// selection-space range has a literal low value.
		private TriStateBool singleValueSelection;

		// Starts from a fresh selection table created through the proxy, with no selection object,
		// not fixed, and single-value state DEFAULT. Because the table is never null here, setup
		// never needs the absent selection object to fetch one.
		[LineNumberTable(new byte[] { 56, 154 }), MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderComponentList(Selection.SelectionType selectionType, ProviderInfoObject infoObject, IRfcProxy rfcProxy)
			: this(selectionType, infoObject, null, rfcProxy.createTable("RSBOLAP_SO_T_CHAR_SELECTION"), false, TriStateBool.DEFAULT)
		{
		}

		[LineNumberTable(new byte[] { 160, 234, 102 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IRfcTable getRfcSelectionMemberList()
		{
			// setup runs before the table is handed out, so the list is loaded and later edits
			// through it reach the same table.
			setup();
			return state;
		}

		[LineNumberTable(new byte[] { 160, 81, 102 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getComponents()
		{
			// Returns this list itself once filled, not a copy.
			setup();
			return this;
		}

		public virtual IProviderInfoObject getInfoObject()
		{
			return infoObject;
		}

		// The selection of an info object of a selection object, with the default single value
		// handling.
		public ProviderComponentList(Selection.SelectionType selectionType, ProviderInfoObject infoObject, IRfcTable membersSelections, bool fix)
			: this(selectionType, infoObject, infoObject.getServiceBase() as ProviderSelectionObject, membersSelections, fix, dramevel.ip.bi.util.TriStateBool.DEFAULT)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 125, 99, 232, 34, 231, 95, 141, 103, 103,
			103, 104, 101, 107, 171, 103, 103, 104, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderComponentList(Selection.SelectionType selectionType, ProviderInfoObject infoObject, ProviderSelectionObject providerSelectionObject, IRfcTable membersSelections, bool fix, TriStateBool isSingleValueSel)
		{
			int isFix = fix ? 1 : 0;
			ProviderComponentList _ = this;
			membersSetup = false;
			// Base initialisation with the session anchor comes first. membersSetup is false here
			// and is set false again at the end, so no row is read until the first access calls
			// setup.
			setup(infoObject.getSessionAnchor(), 0);
			this.providerSelectionObject = providerSelectionObject;
			m_selectionType = selectionType;
			// A supplied table becomes the state; with none, any table already present is emptied
			// instead of replaced.
			if (membersSelections != null)
			{
				state = membersSelections;
			}
			else if (state != null)
			{
				state.clear();
			}
			this.infoObject = infoObject;
			this.fix = (isFix != 0);
			singleValueSelection = isSingleValueSel;
			membersSetup = false;
		}

		[LineNumberTable(new byte[] { 160, 163, 118, 203, 102 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override void clear()
		{
			// Rows are cleared only once the list mirrors the table. During setup membersSetup is
			// still false, so setup's own clear empties the list but keeps the rows it is about to
			// read.
			if (membersSetup && state != null)
			{
				state.clear();
			}
			base.clear();
		}

		[LineNumberTable(new byte[]
		{
			160, 132, 103, 113,
			98, 103, 144, 108,
			153, 102, 255, 4,
			69, 107, 210
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool add(object o)
		{
			ProviderComponent providerComponent = (ProviderComponent)o;
			// A component for another info object is accepted only when this info object is an
			// attribute container that lists it among its attributes. Any other mismatch throws
			// InvalidSelection.
			if (infoObject != providerComponent.getInfoObject())
			{
				int accepted = 1;
				IProviderInfoObject providerInfoObject = providerComponent.getInfoObject();
				if (infoObject is IProviderAttributeContainer)
				{
					IProviderAttributeContainer providerAttributeContainer = (IProviderAttributeContainer)infoObject;
					accepted = ((!providerAttributeContainer.getAttributes().contains(providerInfoObject)) ? 1 : 0);
				}
				if (accepted != 0)
				{
					BicsBaseRuntimeException.dky();
					throw new BicsBaseRuntimeException("InvalidSelection", new object[]
					{
						"Inhomogeneous component list"
					});
				}
			}
			// Mirrors the component's own row into the table before the list add, keeping both in
			// the same order.
			if (membersSetup && state != null)
			{
				state.add(providerComponent.getState());
			}
			return base.add(o);
		}

		[LineNumberTable(new byte[]
		{
			84, 107, 103, 135,
			134, 123, 117, 150,
			123, 103, 209, 107,
			114, 107, 98, 117,
			146, 145, 245, 69,
			158, 133, 158, 136,
			127, 6, 107, 109,
			108, 203, 236, 38,
			239, 93, 103, 135
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setup()
		{
			if (!membersSetup)
			{
				// Event raising is switched off while the list is rebuilt and then restored to its
				// earlier setting, so listeners see no clear or add events from loading.
				int raiseEvents = getRaiseEvents() ? 1 : 0;
				setRaiseEvents(false);
				clear();
				// With no table given, a selection space on backend version 1009 or later fetches
				// its rows by remote call for this info object's name, and the returned export
				// table becomes the state.
				if (state == null && m_selectionType == Selection.SelectionType.SELECTION_SPACE && providerSelectionObject.getAbapVersion() >= 1009)
				{
					IRfcFunction rfcFunction = providerSelectionObject.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_SEL_SPACE");
					rfcFunction.getImportingParameters().set("I_CHAR_ID_0", infoObject.getName());
					rfcFunction.execute();
					state = rfcFunction.getExportTableParameter("E_TSX_SELECTION_SPACE_0");
				}
				if (state != null)
				{
					// The preparation result is shared by every range built in the loop below.
					java.util.List list = infoObject.prepareForSelectionMemberAccess(state);
					state.firstRow();
					object component = null;
					// The cursor starts at the first row and advances once per pass, so each of
					// the size() rows is read once, in order.
					for (int i = 0; i < state.size(); i++)
					{
						component = null;
						string operatorName = state.getString("OPERATOR");
						// An EQ row whose low value is an exit variable yields no component; every
						// other row, EQ or not, becomes a ProviderRange. For example, rows EQ, EQ
						// with exit variable, and a non-EQ operator give two components.
						if (java.lang.String.instancehelper_equals("EQ", operatorName))
						{
							if (!state.getBoolean("LOW_IS_EXIT_VARIABLE"))
							{
								component = new ProviderRange(infoObject, (IRfcStructure)state.getTableRow(), fix, list);
							}
						}
						else
						{
							component = new ProviderRange(infoObject, (IRfcStructure)state.getTableRow(), fix, list);
						}
						if (component != null)
						{
							add(component);
						}
						// For selection spaces on version 1009 or later, a range whose low member
						// is literal marks the selection as not single-valued. Nothing here sets
						// it back to TRUE.
						if (m_selectionType == Selection.SelectionType.SELECTION_SPACE && providerSelectionObject.getAbapVersion() >= 1009 && component is ProviderRange)
						{
							IProviderInfoObjectMember low = ((ProviderRange)component).getLow();
							if (low is IProviderLiteralMember)
							{
								singleValueSelection = TriStateBool.FALSE;
							}
						}
						state.nextRow();
					}
				}
				// Set even when state was null, so setup is not repeated until setStateContainer
				// resets the flag.
				membersSetup = true;
				setRaiseEvents(raiseEvents != 0);
			}
		}

		[LineNumberTable(new byte[] { 66, 103, 103, 102 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateContainer(IRfcTable selectionTable)
		{
			// Resetting the flag before clear means clear leaves the new table's rows alone, and
			// the next access rebuilds the list from them.
			membersSetup = false;
			state = selectionTable;
			clear();
		}

		internal virtual IRfcTable getState()
		{
			return state;
		}

		[LineNumberTable(212), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Selection.ComponentType getType()
		{
			return Selection.ComponentType.CHARACTERISTIC_SELECTION;
		}

		[LineNumberTable(new byte[]
		{
			160, 109, 103, 113,
			223, 4, 107, 210,
			136
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void add(int index, object element)
		{
			ProviderComponent providerComponent = (ProviderComponent)element;
			// Unlike add(Object), no attribute exception applies here or in set: any component of
			// another info object is rejected.
			if (infoObject != providerComponent.getInfoObject())
			{
				BicsResourceBwRuntimeException.hst();
				throw new BicsResourceBwRuntimeException("InvalidSelection", new object[]
				{
					"Inhomogeneous component list"
				});
			}
			// The row is inserted at the same index as the list element, so positions stay
			// aligned.
			if (membersSetup && state != null)
			{
				state.add(index, providerComponent.getState());
			}
			base.add(index, element);
		}

		[LineNumberTable(new byte[] { 160, 179, 107, 205 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override object remove(int index)
		{
			// Relies on list index and table row index matching; after setup, the row at the same
			// index is dropped before the element.
			if (membersSetup)
			{
				state.remove(index);
			}
			return base.remove(index);
		}

		[LineNumberTable(new byte[] { 160, 195, 107, 104, 103, 237, 69 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool remove(object o)
		{
			if (membersSetup)
			{
				// The index is looked up before the base removal; an object not in the list leaves
				// the table untouched.
				int index = indexOf(o);
				if (index >= 0)
				{
					state.remove(index);
				}
			}
			return base.remove(o);
		}

		[LineNumberTable(new byte[]
		{
			160, 214, 103, 113,
			223, 4, 107, 211
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override object set(int index, object element)
		{
			ProviderComponent providerComponent = (ProviderComponent)element;
			if (infoObject != providerComponent.getInfoObject())
			{
				BicsResourceBwRuntimeException.hst();
				throw new BicsResourceBwRuntimeException("InvalidSelection", new object[]
				{
					"Inhomogeneous component list"
				});
			}
			// Replaces the row at the same index with the new component's row.
			if (membersSetup)
			{
				state.set(index, providerComponent.getState());
			}
			return base.set(index, element);
		}

		[LineNumberTable(new byte[] { 160, 245, 102 }), MethodImpl(MethodImplOptions.NoInlining), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Fills the list first, so the text shows the loaded components after the
			// name-and-text header.
			setup();
			return new java.lang.StringBuilder("Characteristic selection list:").append(infoObject.getName()).append(" ").append(infoObject.getText())
				.append("\n")
				.append(base.ToString())
				.ToString();
		}

		[LineNumberTable(368), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return infoObject.getName();
		}

		[LineNumberTable(376), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			return infoObject.getText();
		}

		[LineNumberTable(384), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasAlternativeName()
		{
			return infoObject.hasAlternativeName();
		}

		[LineNumberTable(392), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternativeName()
		{
			return infoObject.getAlternativeName();
		}

		[LineNumberTable(new byte[]
		{
			161, 31, 107, 130,
			135, 101, 103, 123,
			226, 61, 232, 70
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isValid()
		{
			// An empty selection is invalid; otherwise every element must be a ProviderComponent
			// that reports itself valid.
			if (size() == 0)
			{
				return false;
			}
			java.util.Iterator iterator = unmodifiableIterator();
			while (iterator.hasNext())
			{
				object component = iterator.next();
				if (!(component is ProviderComponent) || !((ProviderComponent)component).isValid())
				{
					return false;
				}
			}
			return true;
		}

		[LineNumberTable(new byte[] { 159, 38, 99, 134, 107, 134, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TriStateBool isSingleMemberSelection(bool allowNode)
		{
			int nodesAllowed = allowNode ? 1 : 0;
			// When nodes are allowed the answer is DEFAULT. Otherwise the list is loaded first,
			// since setup may change singleValueSelection to FALSE.
			if (nodesAllowed == 0)
			{
				if (!membersSetup)
				{
					setup();
				}
				return singleValueSelection;
			}
			return TriStateBool.DEFAULT;
		}

		// The explicit interface members below forward to the inherited list and collection
		// implementations, so each interface view behaves the same.
		[HideFromJava]
		bool java.util.List.addAll(int index, java.util.Collection collection)
		{
			return addAll(index, collection);
		}

		[HideFromJava]
		bool java.util.List.containsAll(java.util.Collection collection)
		{
			return ((java.util.AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		bool java.util.List.Equals(object obj)
		{
			return Equals(obj);
		}

		[HideFromJava]
		int java.util.List.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		java.util.ListIterator java.util.List.listIterator(int index)
		{
			return listIterator(index);
		}

		[HideFromJava]
		bool java.util.List.removeAll(java.util.Collection collection)
		{
			return ((java.util.AbstractCollection)this).removeAll(collection);
		}

		[HideFromJava]
		bool java.util.List.retainAll(java.util.Collection collection)
		{
			return ((java.util.AbstractCollection)this).retainAll(collection);
		}

		[HideFromJava]
		java.util.List java.util.List.subList(int fromIndex, int toIndex)
		{
			return subList(fromIndex, toIndex);
		}

		[HideFromJava]
		object[] java.util.List.toArray(object[] array)
		{
			return ((java.util.AbstractCollection)this).toArray(array);
		}

		[HideFromJava]
		bool java.util.Collection.containsAll(java.util.Collection collection)
		{
			return ((java.util.AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		bool java.util.Collection.Equals(object obj)
		{
			return Equals(obj);
		}

		[HideFromJava]
		int java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		bool java.util.Collection.removeAll(java.util.Collection collection)
		{
			return ((java.util.AbstractCollection)this).removeAll(collection);
		}

		[HideFromJava]
		bool java.util.Collection.retainAll(java.util.Collection collection)
		{
			return ((java.util.AbstractCollection)this).retainAll(collection);
		}

		[HideFromJava]
		object[] java.util.Collection.toArray(object[] array)
		{
			return ((java.util.AbstractCollection)this).toArray(array);
		}

		[HideFromJava]
		bool IUnmodifiableList.containsAll(java.util.Collection collection)
		{
			return ((java.util.AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		object[] IUnmodifiableList.toArray(object[] array)
		{
			return ((java.util.AbstractCollection)this).toArray(array);
		}
	}
}
