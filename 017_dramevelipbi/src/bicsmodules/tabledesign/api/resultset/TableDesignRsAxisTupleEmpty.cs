/*
 * Represents an axis tuple with no elements inside the table design layer. It wraps an empty base
 * result-set tuple together with one natural line address, answering table-design questions from
 * that address and passing result-set questions to the base tuple. Position calls (axis index,
 * previous, next) resolve the line address through the manager's engine into a line range and map
 * its first line back to a tuple index on the result-set view. Element lookups return null or an
 * empty list, and characteristic lookups match only the line address's own characteristic. Many
 * forwarders cast the base tuple to another interface, so those calls throw unless the base tuple
 * implements it.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
	using java.lang;
	using java.util;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.@base.impl;
	using dramevel.ip.bi.@base.application.rri;
	using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;

	public class TableDesignRsAxisTupleEmpty : global::java.lang.Object, ITdRsAxisTuple, ITableDesignRsAxisTuple, IRsAxisTuple, IRsContext, IQvContext, IContext, Comparable, System.IComparable, IRsAlertContext, IRsDataEntry, ISender, ITdTupleView, IObjectProviderAccess
	{
		/// <summary>
		/// Source of the engine, query view and result set used by every position and axis lookup;
		/// set once in the constructor.
		/// </summary>
		private TableDesignManager tdm;

		/// <summary>
		/// The single natural element this tuple stands for; its characteristic is the only one
		/// reported by getCharacteristics.
		/// </summary>
		private ITdTupleElementNatural lineAddress;

		/// <summary>
		/// Underlying result-set tuple, required by the constructor to have size zero; most
		/// result-set queries are delegated to it.
		/// </summary>
		private IRsAxisTuple baseTuple;

		public int getAxisIndex()
		{
			// The index comes from the first line of the range the address occupies on its axis,
			// converted by the result-set view into a tuple index.
			TdLineRangeContainer lineLocation = lineAddress.getLineLocation(tdm.getEngine());
			return tdm.getEngine().getResultSetView().toTdRsTupleIndex(lineLocation.getAxis(), lineLocation.getFirstLine());
		}

		public TableDesignRsAxis getAxis()
		{
			// Finds the result-set axis matching the table-design axis derived from the line
			// address.
			return getResultSet().getAxis(getTdAxis().toAxis());
		}

		public TableDesignResultSet getResultSet()
		{
			return tdm.getQueryView().getTdResultSet();
		}

		public virtual TdAxis getTdAxis()
		{
			return lineAddress.getAxis(tdm.getEngine().getMatrixInformation());
		}

		public virtual ITdTupleElementNatural getLineAddress()
		{
			return lineAddress;
		}

		public virtual IUnmodifiableList getElements()
		{
			// A new empty list on each call, so iterating the elements never yields anything.
			return new ModifiableList();
		}

		public ITableDesignQueryView getQueryView()
		{
			return tdm.getQueryView();
		}

		public TableDesignManager getTableDesignManager()
		{
			return tdm;
		}

		public ITableDesignRsAxisTuple previousTuple()
		{
			// Example: at axis index 0, i is -1 and null is returned instead of reading the axis.
			int i = getAxisIndex() - 1;
			if (i < 0 || i >= getAxis().size())
			{
				return null;
			}
			return getAxis().getTuple(i);
		}

		public ITableDesignRsAxisTuple nextTuple()
		{
			// Example: on an axis of size 5 at index 4, i is 5, which fails i < size, so null is
			// returned.
			int i = getAxisIndex() + 1;
			if (i < 0 || i >= getAxis().size())
			{
				return null;
			}
			return getAxis().getTuple(i);
		}

		public virtual int compareTo(IRsAxisTuple dataCell)
		{
			// Ordering is taken wholly from the base tuple; the line address plays no part.
			return baseTuple.compareTo(dataCell);
		}

		public virtual ITableDesignRsAxisTupleElement getElement(IQvCharacteristic characteristic)
		{
			// An empty tuple has no elements, so lookups by characteristic or by index return
			// null.
			return null;
		}

		public virtual ITableDesignRsAxisTupleElement getElement(int index)
		{
			return null;
		}

		public ITableDesignQueryView getSelector()
		{
			return tdm.getQueryView();
		}

		public TableDesignRsAxisTupleEmpty(TableDesignManager tdm, ITdTupleElementNatural lineAddress, IRsAxisTuple baseTuple)
		{
			this.tdm = tdm;
			this.lineAddress = lineAddress;
			// Checked before the base tuple is stored, so a non-empty tuple leaves no object
			// built; a null base tuple throws here too, while tdm and lineAddress are not checked.
			if (baseTuple.size() != 0)
			{
				throw new IllegalArgumentException("Class can only be instantiated for empty tuples");
			}
			this.baseTuple = baseTuple;
		}

		public virtual IRsAxisTuple getBaseTuple()
		{
			return baseTuple;
		}

		public virtual ITdVirtualTupleElement getVirtualElement()
		{
			return null;
		}

		public virtual TdTupleLine getTupleLine()
		{
			// Builds a one-element line holding only the line address, with null passed as the
			// second argument.
			return new TdTupleLine(Arrays.asList(new ITdTupleElementNatural[] { getLineAddress() }), null);
		}

		public virtual Iterator getElementsIterator()
		{
			return getElements().iterator();
		}

		public virtual bool hasElements()
		{
			// Stays false to match getElements, even though getTupleLine and
			// getNaturalTupleElement expose the line address.
			return false;
		}

		public virtual object getProviderObject()
		{
			// Unlike the other forwarders, this tests the interface first and returns null instead
			// of throwing.
			if (baseTuple is IObjectProviderAccess)
			{
				return ((IObjectProviderAccess)baseTuple).getProviderObject();
			}
			return null;
		}

		public virtual bool hasNewValue()
		{
			// Hard cast: throws InvalidCastException when the base tuple lacks IRsDataEntry; the
			// IRsAlertContext and ISender casts below behave the same way.
			return ((IRsDataEntry)baseTuple).hasNewValue();
		}

		public virtual int countAlerts()
		{
			return ((IRsAlertContext)baseTuple).countAlerts();
		}

		public virtual bool isRRISender()
		{
			return ((ISender)baseTuple).isRRISender();
		}

		public virtual QvException.AlertLevel getMaxAlertLevel()
		{
			return ((IRsAlertContext)baseTuple).getMaxAlertLevel();
		}

		public virtual bool hasInvalidValue()
		{
			return ((IRsDataEntry)baseTuple).hasInvalidValue();
		}

		public virtual List getRRIReceivers()
		{
			return ((ISender)baseTuple).getRRIReceivers();
		}

		public virtual IQvThreshold getMaxAlertThreshold()
		{
			return ((IRsAlertContext)baseTuple).getMaxAlertThreshold();
		}

		public virtual bool isValid()
		{
			return baseTuple.isValid();
		}

		public virtual bool isGenericRRISender()
		{
			return ((ISender)baseTuple).isGenericRRISender();
		}

		public virtual List getInvalidValueMessages()
		{
			return ((IRsDataEntry)baseTuple).getInvalidValueMessages();
		}

		public virtual List getAlertThresholds()
		{
			return ((IRsAlertContext)baseTuple).getAlertThresholds();
		}

		public virtual int size()
		{
			// Always the base tuple's size, which the constructor required to be zero.
			return baseTuple.size();
		}

		public virtual IResult processGenericRRI()
		{
			return ((ISender)baseTuple).processGenericRRI();
		}

		public virtual bool isDataEntryEnabled()
		{
			return ((IRsDataEntry)baseTuple).isDataEntryEnabled();
		}

		public virtual void resetValueCheck()
		{
			((IRsDataEntry)baseTuple).resetValueCheck();
		}

		public virtual bool subComponentsHaveDifferentRRIReceivers()
		{
			return ((ISender)baseTuple).subComponentsHaveDifferentRRIReceivers();
		}

		public virtual bool isElementSameAsPrevious(int index)
		{
			return baseTuple.isElementSameAsPrevious(index);
		}

		public virtual Iterator characteristicMemberIterator()
		{
			return baseTuple.characteristicMemberIterator();
		}

		public virtual IQvCharacteristic getCharacteristic(int index)
		{
			return baseTuple.getCharacteristic(index);
		}

		public virtual int getGroupLevel()
		{
			return baseTuple.getGroupLevel();
		}

		public virtual int getDrillLevel()
		{
			return baseTuple.getDrillLevel();
		}

		public virtual bool isOverallResult()
		{
			return baseTuple.isOverallResult();
		}

		public virtual bool isDetail()
		{
			return baseTuple.isDetail();
		}

		public virtual bool hasOnlyBaseMembers()
		{
			return baseTuple.hasOnlyBaseMembers();
		}

		public virtual int equalsUpToIndex(IRsAxisTuple axisTuple)
		{
			return baseTuple.equalsUpToIndex(axisTuple);
		}

		public virtual IRsAxisTupleDataCellDetails getDataCellDetails()
		{
			return baseTuple.getDataCellDetails();
		}

		public virtual IRsAxisHierarchyTupleInfo getAxisHierarchyInfo()
		{
			return baseTuple.getAxisHierarchyInfo();
		}

		public virtual bool supportsSortByValue()
		{
			return baseTuple.supportsSortByValue();
		}

		public virtual IQvDataCell getSortingDataCell()
		{
			return baseTuple.getSortingDataCell();
		}

		public virtual bool isEmpty()
		{
			return baseTuple.isEmpty();
		}

		public virtual bool isPermaObject()
		{
			return baseTuple.isPermaObject();
		}

		public virtual IRsAxisTuple getPermaObject()
		{
			return baseTuple.getPermaObject();
		}

		public virtual ITdTupleElement getTupleElement(ITdCharacteristicNatural naturalCharacteristic)
		{
			// Reference comparison: a distinct characteristic object that is equal in value does
			// not match and null is returned.
			if ((object)naturalCharacteristic == (object)getLineAddress().getCharacteristic())
			{
				return getLineAddress();
			}
			return null;
		}

		public virtual ITdTupleElementNatural getNaturalTupleElement(ITdCharacteristicNatural naturalCharacteristic)
		{
			if ((object)naturalCharacteristic == (object)getLineAddress().getCharacteristic())
			{
				return getLineAddress();
			}
			return null;
		}

		public virtual List getCharacteristics()
		{
			// Fixed-size single-item list built by Arrays.asList.
			return Arrays.asList(new ITdCharacteristicNatural[] { getLineAddress().getCharacteristic() });
		}

		public virtual ITdTupleElementNatural getNaturalTupleElement(int index)
		{
			// With a base size of zero only index 0 passes both checks; index 1 gives 0 >= 1,
			// false, so null is returned.
			if (baseTuple.size() >= index && index > -1)
			{
				return getLineAddress();
			}
			return null;
		}

		public virtual ITdTupleElementNatural getLastNaturalTupleElement()
		{
			// The line address is both the only and the last natural element.
			return getLineAddress();
		}

		/// <summary>
		/// Ignored; isDeleteData keeps reporting false whatever is passed.
		/// </summary>
		public virtual void setDeleteData(bool deleteData)
		{
		}

		public virtual bool isDeleteData()
		{
			return false;
		}

		public virtual int compareTo(object o)
		{
			// Casts to IRsAxisTuple, so a non-tuple argument throws InvalidCastException.
			return compareTo((IRsAxisTuple)o);
		}

		/// <summary>
		/// The explicit interface members below expose the typed public methods under each
		/// interface's own return types.
		/// </summary>
		ITableDesignResultSet ITableDesignRsAxisTuple.getResultSet()
		{
			return getResultSet();
		}

		ITableDesignRsAxis ITableDesignRsAxisTuple.getAxis()
		{
			return getAxis();
		}

		ITableDesignManager ITableDesignRsAxisTuple.getTableDesignManager()
		{
			return getTableDesignManager();
		}

		IRsAxisTupleElement IRsAxisTuple.getElement(IQvCharacteristic characteristic)
		{
			return getElement(characteristic);
		}

		IRsAxisTupleElement IRsAxisTuple.getElement(int index)
		{
			return getElement(index);
		}

		IRsAxisTuple IRsAxisTuple.previousTuple()
		{
			return previousTuple();
		}

		IRsAxisTuple IRsAxisTuple.nextTuple()
		{
			return nextTuple();
		}

		IRsAxis IRsAxisTuple.getAxis()
		{
			return getAxis();
		}

		IQueryView IRsContext.getQueryView()
		{
			return getQueryView();
		}

		IResultSet IRsContext.getResultSet()
		{
			return getResultSet();
		}

		IQueryView IQvContext.getQueryView()
		{
			return getQueryView();
		}

		IQueryView IQvContext.getSelector()
		{
			return getSelector();
		}

		ISelector IContext.getSelector()
		{
			return getSelector();
		}

		/// <summary>
		/// Bridges .NET IComparable to the Java-style compareTo, which ends in the base tuple's
		/// comparison.
		/// </summary>
		int System.IComparable.CompareTo(object obj)
		{
			return compareTo(obj);
		}
	}
}
