namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection
{
	using SelectionType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionType;
	using ComponentType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType;
	using IProviderInfoObject = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;
	using IProviderCartesianProduct = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct;
	using IProviderSelectionComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent;
	using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
	using IRfcStructure = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure;
	using IRfcTable = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable;
	using IRfcTableRow = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow;
	using TriStateBool = dramevel.ip.bi.util.TriStateBool;
	using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using NameSigAttribute = IKVM.Attributes.NameSigAttribute;
	using java;
	using AbstractMethodError = java.lang.AbstractMethodError;
	using String = java.lang.String;
	using StringBuilder = java.lang.StringBuilder;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	using AbstractCollection = java.util.AbstractCollection;
	using Collection = java.util.Collection;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using ListIterator = java.util.ListIterator;

	/// <summary>
	/// A list of selection components which are seperated combined with an
	/// And-condition.
	/// The components are all part of the same hierarchy.
	/// </summary>
	[ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct"})]
	public class ProviderCartesianProduct : ModifiableList, IProviderCartesianProduct, IProviderSelectionComponent, Collection, List, dramevel.ip.bi.@base.application.@base.IUnmodifiableList
	{
		///
		///*
		// * The selection type of this cartesian product
		// 
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private SelectionType m_selectionType;

		// Stays false until setup() has read the state table; while false, add, set and the remove
		// overloads leave the state table untouched.
		protected internal bool setupComponents;

		protected internal ProviderSelectionObject selector;

		// Each row of this table matches the component list at the same index, so every list
		// change has to make the same change to the table at the same position.
		internal IRfcTable state;

		private bool fix;

		// Set to true by setup() when a row named "!EMPTY_SELECTION" is found; rows after it are
		// not read.
		internal bool isEmpty;

		private const string IS_SINGLE_VALUE_SEL = "IS_SINGLE_VALUE_SEL";

		private const string IS_SELECTION_INCLUDED = "IS_SELECTION_INCLUDED";

		///
		///*
		// * constructor for the dramevel.ip.bi.bics.dataaccess.resource use case.
		// * <br/>
		// * This way the state can be set in the constructor
		// * @param selectionType The type can be {@link SelectionType#SELECTION_SPACE} or {@link SelectionType#NOT_SELECTION_SPACE}.
		// * @param selector The selection object to which the component belongs.
		// * @param state The state of the {@code CartesianProduct}.
		// * @param fix Indicates whether the selection is fix.
		// * @throws CancelOperationException
		// 
		[LineNumberTableAttribute(new byte[] {159, 125, 163, 232, 26, 231, 103, 109, 103, 103, 103, 103})]
		public ProviderCartesianProduct(SelectionType selectionType, ProviderSelectionObject selector, IRfcTable state, bool fix) : base()
		{
			// Cleared first so the adds below only fill the list and do not write rows back into
			// the given state table.
			bool isFix = fix;
			this.setupComponents = false;
			this.setup(selector.getSessionAnchor(), 0);
			this.m_selectionType = selectionType;
			this.selector = selector;
			this.state = state;
			this.fix = isFix;
		}

		/// <summary>
		/// saves the added element in the state field .
		/// may setup the state field if the components table has not been setup before.
		/// </summary>
		/// <param name="element">
		///            - either a <code>ProviderComponent</code> or a
		///            <code>ProviderComponentList</code>. </param>
		[LineNumberTableAttribute(new byte[] {160, 186, 136, 139, 167, 135, 101, 108, 108, 104, 229, 60, 232, 73, 153})]
		public override bool add(object element)
		{
			ProviderComponentList providerComponentList = this.packageAsComponentList(element);
			// Only one component list per info object is kept: an existing list for the same info
			// object is removed before the new row is appended.
			if (setupComponents)
			{
				IProviderInfoObject iproviderinfoobject = providerComponentList.getInfoObject();
				Iterator iterator = this.unmodifiableIterator();
				while (iterator.hasNext())
				{
					ProviderComponentList providerComponentList2 = (ProviderComponentList)(object)iterator.next();
					// Info objects are compared by reference, not by name.
					if ((object)providerComponentList2.getInfoObject() == (object)iproviderinfoobject)
					{
						this.remove((object)providerComponentList2);
						break;
					}
				}
				((List)this.state).add((object)this.getCharSelectionRow(iproviderinfoobject, providerComponentList.getState()));
			}
			// The state row is appended before the base add, so the table and the list end up the
			// same length.
			return base.add((object)providerComponentList);
		}

		/// <summary>
		/// saves the components in the state field.
		/// also checks the table for {@code !EMPTY_SELECTION}.
		/// when found the Cartesian product is technically empty and all following elements in the
		/// state table are ignored.<br/>
		///
		/// to make processing easier white list selections without exclusion are directly
		/// transformed into exclude all but the wanted values.
		/// </summary>
		[LineNumberTableAttribute(new byte[] {72, 139, 103, 167, 108, 135, 159, 14, 117, 143, 142, 113, 103, 165, 103, 131, 102, 142, 103, 103, 109, 103, 101, 167, 174, 103, 131, 104, 143, 115, 227, 60, 242, 72, 135, 103, 110, 101, 163, 127, 0, 233, 17, 239, 114, 103, 135})]
		private void setup()
		{
			// Runs once; getComponents and ToString call it lazily, and setNewStateStorage resets
			// the flag so it runs again on the new table.
			if (!setupComponents)
			{
				// Events are off while rows are turned into components and are set back to their
				// earlier value at the end.
				int raiseEvents = ((ModifiableList)this).getRaiseEvents() ? 1 : 0;
				((ModifiableList)this).setRaiseEvents(false);
				List characteristics = this.selector.getCharacteristics();
				int characteristicCount = characteristics.size();
				bool readExtendedFields;
				// The single-value and included flags are read only for SELECTION_SPACE with an
				// ABAP version of at least 1009; otherwise the row gets DEFAULT and "included".
				if (m_selectionType == SelectionType.SELECTION_SPACE && this.selector.getAbapVersion() >= 1009)
				{
					readExtendedFields = true;
				}
				else
				{
					readExtendedFields = false;
				}
				int rowCount = ((List)this.state).size();
				int rowIndex = 0;
				while (rowIndex < rowCount)
				{
					IRfcTableRow tableRow = this.state.getTableRow(rowIndex);
					string name = ((IRfcStructure)tableRow).getString("NAME");
					if (String.instancehelper_equals("!EMPTY_SELECTION", (object)name))
					{
						isEmpty = true;
						break;
					}
					TriStateBool singleValueSelection = TriStateBool.DEFAULT;
					bool selectionIncluded = true;
					if (readExtendedFields)
					{
						int singleValueFlag = ((IRfcStructure)tableRow).getInt(IS_SINGLE_VALUE_SEL);
						// 0 maps to DEFAULT, 1 maps to TRUE, and any other value maps to FALSE.
						switch (singleValueFlag)
						{
						case 0:
							singleValueSelection = TriStateBool.DEFAULT;
							break;
						case 1:
							singleValueSelection = TriStateBool.TRUE;
							break;
						default:
							singleValueSelection = TriStateBool.FALSE;
							break;
						}
						selectionIncluded = ((IRfcStructure)tableRow).getBoolean(IS_SELECTION_INCLUDED);
					}
					isEmpty = false;
					ProviderInfoObject providerInfoObject = null;
					int characteristicIndex = 0;
					// Linear search by name; a row whose name matches no characteristic is skipped
					// and adds no component.
					while (characteristicIndex < characteristicCount && (object)providerInfoObject == null)
					{
						providerInfoObject = (ProviderInfoObject)(object)characteristics.get(characteristicIndex);
						if (!String.instancehelper_equals(providerInfoObject.getName(), (object)name))
						{
							providerInfoObject = null;
						}
						characteristicIndex++;
					}
					if ((object)providerInfoObject != null)
					{
						IRfcTable iRfcTable;
						if (selectionIncluded)
						{
							iRfcTable = ((IRfcStructure)tableRow).getTable("SELECTION");
						}
						else
						{
							// A row flagged as not included passes a null selection table to the
							// new component list.
							iRfcTable = (IRfcTable)null;
						}
						ProviderComponentList providerComponentList = new ProviderComponentList(m_selectionType, providerInfoObject, this.selector, iRfcTable, fix, singleValueSelection);
						// setupComponents is still false here, so this add does not append a
						// second copy of the row to the state table.
						this.add((object)providerComponentList);
					}
					rowIndex++;
				}
				((ModifiableList)this).setRaiseEvents(raiseEvents != 0);
				setupComponents = true;
			}
		}

		///
		///*
		// * @return if the type is dramevel.ip.bi.bics.dataaccess.resource provided and 			ProviderComponentList it is converted.
		// * if the type is ProviderComponent it is infact a ProviderSelctionObject and it is created a new
		// *  ProviderComponentList containing the given selection.
		// * if the type is something different a RuntimeException is thrown.
		// */
		[LineNumberTableAttribute(new byte[] {160, 87, 107, 135, 107, 103, 118, 109, 130})]
		private ProviderComponentList packageAsComponentList(object element)
		{
			if (element is ProviderComponentList)
			{
				return (ProviderComponentList)element;
			}
			if (element is ProviderComponent)
			{
				ProviderComponent providerComponent = (ProviderComponent)element;
				// A single component is wrapped in a new list made by its own info object, so the
				// product only ever holds component lists.
				ProviderComponentList providerComponentList = (ProviderComponentList)(object)((ProviderInfoObject)(object)providerComponent.getInfoObject()).createSelectionComponentList();
				providerComponentList.getComponents().add((object)providerComponent);
				return providerComponentList;
			}
			// Any element that is neither a ProviderComponentList nor a ProviderComponent is
			// rejected.
			throw new UnsupportedOperationException();
		}

		/// <summary>
		/// also removes element from the state table
		/// </summary>
		[LineNumberTableAttribute(new byte[] {160, 217, 107, 173})]
		public override object remove(int index)
		{
			// The state row is removed by the same index before the list entry, which keeps both
			// aligned.
			if (setupComponents)
			{
				((List)this.state).remove(index);
			}
			return base.remove(index);
		}

		[LineNumberTableAttribute(new byte[] {160, 232, 107, 104, 103, 173})]
		public override bool remove(object element)
		{
			if (setupComponents)
			{
				// The index is looked up before the base remove; after it the element would no
				// longer be found.
				int index = ((ModifiableList)this).indexOf(element);
				if (index != -1)
				{
					((List)this.state).remove(index);
				}
			}
			return base.remove(element);
		}

		///
		///*
		// * creates a selection row for the corresponding info object with
		// * the selection given.
		// * @param o the info object
		// * @param selection the components selection
		// * @return a selection row ready for adding to the state table.
		// 
		[LineNumberTableAttribute(new byte[] {160, 145, 118, 113, 108})]
		private IRfcStructure getCharSelectionRow(IProviderInfoObject o, IRfcTable selection)
		{
			// Uses the proxy of the current state table to build a row with NAME and SELECTION
			// filled in.
			IRfcStructure selectionRow = ((IRfcStructure)this.state).getRfcProxy().createStructure("RSBOLAP_SO_SX_CHAR_SELECTION");
			selectionRow.set("NAME", o.getName());
			selectionRow.set("SELECTION", selection);
			return selectionRow;
		}

		///
		///*
		// * @return the selection component type.
		// */
		[LineNumberTableAttribute((ushort)114)]
		public virtual ComponentType getType()
		{
			return ComponentType.CARTESIAN_PRODUCT;
		}

		///
		///*
		// * constructor for the backend.
		// * <br/>
		// * this way the state storage is readily setup allowing to return without background
		// * dramevel.ip.bi.bics.dataaccess.resource communication.
		// 
		[LineNumberTableAttribute(new byte[] {6, 232, 41, 231, 88, 109, 103, 103, 118})]
		internal ProviderCartesianProduct(SelectionType selectionType, ProviderSelectionObject selector) : base()
		{
			// This constructor starts with an empty cart-product table from the selector's proxy,
			// so setup() finds no rows to read.
			this.setupComponents = false;
			this.setup(selector.getSessionAnchor(), 0);
			this.m_selectionType = selectionType;
			this.selector = selector;
			this.state = selector.getRfcProxy().createTable("RSBOLAP_SO_TSX_CART_PRODUCT");
		}

		///
		///*
		// * the only method that can access the state table directly.
		// * it will transfer the new table instance in the old one.					<br/>
		// * NOTE: the target table itself has to be registered at the transaction context
		// * @param table a NEW table instance
		// 
		[LineNumberTableAttribute(new byte[] {37, 166, 124, 113, 102, 107, 115, 108, 108, 103, 236, 60, 232, 70, 203, 103, 103, 102})]
		internal virtual void setNewStateStorage(IRfcTable table)
		{
			((List)table).clear();
			// Rows are copied field by field into the given table, and the old table is then
			// cleared; with a null or empty state, only the new table is kept.
			if (this.state != null && ((List)this.state).size() > 0)
			{
				table.appendRows(((List)this.state).size());
				table.firstRow();
				this.state.firstRow();
				int rowCount = ((List)this.state).size();
				int rowIndex = 0;
				while (rowIndex < rowCount)
				{
					this.state.setRow(rowIndex);
					((IRfcStructure)table).setCorrespondingFields((IRfcStructure)this.state);
					table.nextRow();
					this.state.nextRow();
					rowIndex++;
				}
				((List)this.state).clear();
			}
			this.state = table;
			// The flag is reset and the list cleared, so the next getComponents rebuilds the
			// components from the new table.
			setupComponents = false;
			base.clear();
		}

		internal virtual bool isEmptySelection()
		{
			return isEmpty;
		}

		/// <returns>Returns components as {@code ProviderComponentList}.</returns>
		[LineNumberTableAttribute(new byte[] {160, 82, 102})]
		public virtual List getComponents()
		{
			this.setup();
			return (List)this;
		}

		/// <summary>
		/// to keep the state consistant first all information is collected from the
		/// element that is to be replaced</br>
		/// then it is removed and the new one is inserted difference java semantics.
		/// </summary>
		[LineNumberTableAttribute(new byte[] {160, 106, 168, 168, 171, 167, 135, 98, 101, 109, 109, 103, 105, 101, 108, 137, 133, 228, 53, 232, 79, 108, 218})]
		public override object set(int index, object element)
		{
			// The element is packaged before anything is removed, so an unsupported element throws
			// while the list is still unchanged.
			ProviderComponentList packageAsComponentList = this.packageAsComponentList(element);

			// Removing first keeps the state table and the list the same length before the new row
			// is written.
			object removed = this.remove(index);
			if (setupComponents)
			{
				IProviderInfoObject iproviderinfoobject = packageAsComponentList.getInfoObject();
				Iterator iterator = this.unmodifiableIterator();
				int position = 0;
				while (iterator.hasNext())
				{
					ProviderComponentList providerComponentList = (ProviderComponentList)(object)iterator.next();
					if ((object)providerComponentList.getInfoObject() == (object)iproviderinfoobject)
					{
						// If an older entry for the same info object sits before index, it is
						// removed and index moves back by one. Example: with index 3 and a match
						// at position 1, the new entry goes to index 2.
						if (position < index)
						{
							this.remove((object)providerComponentList);
							index += -1;
							break;
						}
						// A match at or after index is removed without changing index; a match
						// exactly at index is left in place.
						if (position <= index)
						{
							break;
						}
						this.remove((object)providerComponentList);
						break;
					}
					else
					{
						position++;
					}
				}
				// The table row is inserted at the same, possibly adjusted, index that the base
				// add uses below.
				((List)this.state).add(index, (object)this.getCharSelectionRow(iproviderinfoobject, packageAsComponentList.getState()));
				this.state.setRow(index);
			}
			base.add(index, (object)packageAsComponentList);
			return removed;
		}

		/// <summary>
		/// saves the added element in the state table
		/// </summary>
		[LineNumberTableAttribute(new byte[] {160, 157, 136, 139, 167, 135, 101, 108, 108, 104, 229, 60, 232, 72, 153, 104})]
		public override void add(int index, object element)
		{
			ProviderComponentList providerComponentList = this.packageAsComponentList(element);
			if (setupComponents)
			{
				// Like add(object): any existing list for the same info object is removed first,
				// and that removal can shift the positions that index refers to.
				IProviderInfoObject iproviderinfoobject = providerComponentList.getInfoObject();
				Iterator iterator = this.unmodifiableIterator();
				while (iterator.hasNext())
				{
					ProviderComponentList providerComponentList2 = (ProviderComponentList)(object)iterator.next();
					if ((object)providerComponentList2.getInfoObject() == (object)iproviderinfoobject)
					{
						this.remove((object)providerComponentList2);
						break;
					}
				}
				((List)this.state).add(index, (object)this.getCharSelectionRow(iproviderinfoobject, providerComponentList.getState()));
			}
			base.add(index, (object)providerComponentList);
		}

		[LineNumberTableAttribute(new byte[] {160, 250, 107, 102})]
		public override void clear()
		{
			((List)this.state).clear();
			base.clear();
		}

		[LineNumberTableAttribute(new byte[] {161, 5, 102}), NameSigAttribute("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			setup();
			return new StringBuilder().append((object)getType()).append("\n").append(base.ToString()).ToString();
		}

		[HideFromJava]
		bool List.addAll(int index, Collection source)
		{
			return this.addAll(index, source);
		}

		[HideFromJava]
		bool List.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		bool List.Equals(object obj)
		{
			return Equals(obj);
		}

		[HideFromJava]
		int List.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		ListIterator List.listIterator(int index)
		{
			return this.listIterator(index);
		}

		[HideFromJava]
		bool List.removeAll(Collection collection)
		{
			return ((AbstractCollection)this).removeAll(collection);
		}

		[HideFromJava]
		bool List.retainAll(Collection collection)
		{
			return ((AbstractCollection)this).retainAll(collection);
		}

		[HideFromJava]
		List List.subList(int fromIndex, int toIndex)
		{
			return this.subList(fromIndex, toIndex);
		}

		[HideFromJava]
		object[] List.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}

		[HideFromJava]
		bool Collection.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		bool Collection.Equals(object obj)
		{
			return Equals(obj);
		}

		[HideFromJava]
		int Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		bool Collection.removeAll(Collection collection)
		{
			return ((AbstractCollection)this).removeAll(collection);
		}

		[HideFromJava]
		bool Collection.retainAll(Collection collection)
		{
			return ((AbstractCollection)this).retainAll(collection);
		}

		[HideFromJava]
		object[] Collection.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}

		[HideFromJava]
		bool dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		object[] dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}
	}
}
