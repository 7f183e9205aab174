/*
 * Presents a result-set axis tuple in planning form by wrapping a base tuple and forwarding almost
 * every query to it, while adding table-design context around it. The manager held in tdm supplies
 * the query view and result set, and the axis is found again from the base tuple's axis name.
 * Natural elements come from two places: the ordered list given to the constructor serves index
 * lookups, and the tuple line serves lookups by characteristic and the characteristic list. The
 * data-entry, alert and sender methods cast the base tuple to those interfaces, so a base tuple
 * lacking one fails when that method is called. Moving to the previous or next tuple is not
 * supported.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.queryview;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.rri;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
    [IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple" })]
    public partial class TableDesignRsAxisTuplePlanning : java.lang.Object, ITdRsAxisTuple, ITableDesignRsAxisTuple, IRsAxisTuple, IRsContext, IQvContext, IContext, Comparable, System.IComparable, IRsAlertContext, IRsDataEntry, ISender, ITdTupleView, IObjectProviderAccess
    {
        // Each explicit interface member here hands on to the public method of the same name, so
        // callers holding any of the interfaces reach the same code as callers holding this class,
        // which returns the more specific table-design types.
        [EditorBrowsable(EditorBrowsableState.Never)]
        ITableDesignQueryView ITableDesignRsAxisTuple.getQueryView()
        {
            return this.getQueryView();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        ITableDesignResultSet ITableDesignRsAxisTuple.getResultSet()
        {
            return this.getResultSet();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        ITableDesignQueryView ITableDesignRsAxisTuple.getSelector()
        {
            return this.getSelector();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        ITableDesignRsAxis ITableDesignRsAxisTuple.getAxis()
        {
            return this.getAxis();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        ITableDesignManager ITableDesignRsAxisTuple.getTableDesignManager()
        {
            return this.getTableDesignManager();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        IRsAxisTupleElement IRsAxisTuple.getElement(IQvCharacteristic a)
        {
            return this.getElement(a);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        IRsAxisTupleElement IRsAxisTuple.getElement(int a)
        {
            return this.getElement(a);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        IRsAxisTuple IRsAxisTuple.previousTuple()
        {
            return this.previousTuple();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        IRsAxisTuple IRsAxisTuple.nextTuple()
        {
            return this.nextTuple();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        IRsAxis IRsAxisTuple.getAxis()
        {
            return this.getAxis();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        IQueryView IRsContext.getQueryView()
        {
            return this.getQueryView();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        IResultSet IRsContext.getResultSet()
        {
            return this.getResultSet();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        IQueryView IQvContext.getQueryView()
        {
            return this.getQueryView();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        IQueryView IQvContext.getSelector()
        {
            return this.getSelector();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        ISelector IContext.getSelector()
        {
            return this.getSelector();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        int IComparable.CompareTo(object a)
        {
            // Goes through compareTo(object), which casts to IRsAxisTuple, so an argument that is
            // not a tuple throws InvalidCastException before any comparison runs.
            return this.compareTo(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual int compareTo(object o)
        {
            // A null argument passes this cast and reaches the base tuple's compareTo unchanged.
            return this.compareTo((IRsAxisTuple)o);
        }

        // Source of the query view and, through it, the result set; each lookup asks the manager
        // again rather than caching the result.
        internal TableDesignManager tdm;

        // The wrapped tuple that nearly every method here delegates to; nothing checks it for
        // null, so a null value fails on the first delegated call.
        internal IRsAxisTuple baseTupleElement;

        // The caller's list is stored as given, not copied, so later changes the caller makes to
        // it are seen by the index-based lookups.
        private readonly List naturalElements;

        // Answers lookups by natural characteristic and yields the characteristic list; separate
        // from naturalElements, so the two may disagree if built from different data.
        private readonly TdTupleLine tupleLine;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableDesignRsAxisTuplePlanning(TableDesignManager tdm, IRsAxisTuple baseTupleElement, List orderedList, TdTupleLine tupleLine)
        {
            {
                // The constructor only stores its arguments; it checks none of them and does not
                // require naturalElements to match the tuple line.
                this.tdm = tdm;
                this.tupleLine = tupleLine;
                this.baseTupleElement = baseTupleElement;
                naturalElements = orderedList;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TableDesignQueryView getQueryView()
        {
            return tdm.getQueryView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TableDesignResultSet getResultSet()
        {
            // Read from the manager's current query view on every call, so a replaced query view
            // changes what later calls return.
            return tdm.getQueryView().getTdResultSet();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TdAxis getTdAxis()
        {
            // Goes from the base tuple to its result-set axis, then to that axis's definition and
            // its name, and resolves the table-design axis by that name.
            return TdAxis.getAxis(this.baseTupleElement.getAxis().getAxis().getAxisName());
        }

        public virtual TableDesignManager getTableDesignManager()
        {
            return tdm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITableDesignRsAxisTuple previousTuple()
        {
            // Navigation is not offered on this wrapper; calls through IRsAxisTuple.previousTuple
            // land here too and throw UnsupportedOperationException.
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITableDesignRsAxisTuple nextTuple()
        {
            // Same as previousTuple: moving forward from a planning tuple always throws.
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int compareTo(IRsAxisTuple dataCell)
        {
            // Ordering is exactly the base tuple's ordering, so sorting wrappers gives the same
            // sequence as sorting their base tuples.
            return this.baseTupleElement.compareTo(dataCell);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITableDesignRsAxisTupleElement getElement(IQvCharacteristic characteristic)
        {
            // A new element wrapper is built on each call, so two calls for the same
            // characteristic return distinct objects around the same base element.
            return new TableDesignRsAxisTupleElementPlanning(tdm, this.baseTupleElement.getElement(characteristic));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITableDesignRsAxisTupleElement getElement(int index)
        {
            // The index is passed straight to the base tuple, so its range rules apply here
            // unchanged.
            return new TableDesignRsAxisTupleElementPlanning(tdm, this.baseTupleElement.getElement(index));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TableDesignQueryView getSelector()
        {
            // The selector of this tuple is the table-design query view itself.
            return this.getQueryView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TableDesignRsAxis getAxis()
        {
            // Round trip: the axis name gives the table-design axis, toAxis turns it back into an
            // axis key, and the current result set returns its own axis wrapper for that key.
            return this.getResultSet().getAxis(this.getTdAxis().toAxis());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object getProviderObject()
        {
            // Unlike the capability methods below, a base tuple without this interface yields null
            // instead of a cast failure.
            if (this.baseTupleElement is IObjectProviderAccess)
            {
                return ((IObjectProviderAccess)this.baseTupleElement).getProviderObject();
            }
            return null;
        }

        public virtual IRsAxisTuple getBaseTuple()
        {
            return baseTupleElement;
        }

        public virtual ITdVirtualTupleElement getVirtualElement()
        {
            // Planning tuples carry no virtual element, so callers must handle null.
            return null;
        }

        public virtual TdTupleLine getTupleLine()
        {
            return tupleLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasNewValue()
        {
            // Throws InvalidCastException if the base tuple does not implement IRsDataEntry; the
            // same holds for the other data-entry methods.
            return ((IRsDataEntry)baseTupleElement).hasNewValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int countAlerts()
        {
            // Alert methods need the base tuple to implement IRsAlertContext, or the cast throws.
            return ((IRsAlertContext)baseTupleElement).countAlerts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isRRISender()
        {
            // Sender methods need the base tuple to implement ISender, or the cast throws.
            return ((ISender)baseTupleElement).isRRISender();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual QvException.AlertLevel getMaxAlertLevel()
        {
            return ((IRsAlertContext)baseTupleElement).getMaxAlertLevel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasInvalidValue()
        {
            return ((IRsDataEntry)baseTupleElement).hasInvalidValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getRRIReceivers()
        {
            return ((ISender)baseTupleElement).getRRIReceivers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvThreshold getMaxAlertThreshold()
        {
            return ((IRsAlertContext)baseTupleElement).getMaxAlertThreshold();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isValid()
        {
            // Validity, size and axis index are all the base tuple's own values.
            return this.baseTupleElement.isValid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isGenericRRISender()
        {
            return ((ISender)baseTupleElement).isGenericRRISender();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getInvalidValueMessages()
        {
            return ((IRsDataEntry)baseTupleElement).getInvalidValueMessages();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getAlertThresholds()
        {
            return ((IRsAlertContext)baseTupleElement).getAlertThresholds();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int size()
        {
            return this.baseTupleElement.size();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getAxisIndex()
        {
            return this.baseTupleElement.getAxisIndex();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IResult processGenericRRI()
        {
            // Runs the base tuple's generic report-to-report handling and returns its result
            // unchanged.
            return ((ISender)baseTupleElement).processGenericRRI();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isDataEntryEnabled()
        {
            return ((IRsDataEntry)baseTupleElement).isDataEntryEnabled();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void resetValueCheck()
        {
            ((IRsDataEntry)baseTupleElement).resetValueCheck();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool subComponentsHaveDifferentRRIReceivers()
        {
            return ((ISender)baseTupleElement).subComponentsHaveDifferentRRIReceivers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isElementSameAsPrevious(int index)
        {
            // The index refers to the base tuple's element positions, not to the natural-element
            // list.
            return this.baseTupleElement.isElementSameAsPrevious(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getElements()
        {
            // The element list and iterators come from the base tuple, so they hold base elements,
            // not planning wrappers from getElement.
            return this.baseTupleElement.getElements();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Iterator getElementsIterator()
        {
            return this.baseTupleElement.getElementsIterator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasElements()
        {
            return this.baseTupleElement.hasElements();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Iterator characteristicMemberIterator()
        {
            return this.baseTupleElement.characteristicMemberIterator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvCharacteristic getCharacteristic(int index)
        {
            return this.baseTupleElement.getCharacteristic(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getGroupLevel()
        {
            return this.baseTupleElement.getGroupLevel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getDrillLevel()
        {
            return this.baseTupleElement.getDrillLevel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isOverallResult()
        {
            return this.baseTupleElement.isOverallResult();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isDetail()
        {
            return this.baseTupleElement.isDetail();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasOnlyBaseMembers()
        {
            return this.baseTupleElement.hasOnlyBaseMembers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int equalsUpToIndex(IRsAxisTuple axisTuple)
        {
            return this.baseTupleElement.equalsUpToIndex(axisTuple);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IRsAxisTupleDataCellDetails getDataCellDetails()
        {
            return this.baseTupleElement.getDataCellDetails();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IRsAxisHierarchyTupleInfo getAxisHierarchyInfo()
        {
            return this.baseTupleElement.getAxisHierarchyInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool supportsSortByValue()
        {
            return this.baseTupleElement.supportsSortByValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvDataCell getSortingDataCell()
        {
            return this.baseTupleElement.getSortingDataCell();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isEmpty()
        {
            return this.baseTupleElement.isEmpty();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isPermaObject()
        {
            return this.baseTupleElement.isPermaObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IRsAxisTuple getPermaObject()
        {
            return this.baseTupleElement.getPermaObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITdTupleElement getTupleElement(ITdCharacteristicNatural naturalCharacteristic)
        {
            // Gives the same result as getNaturalTupleElement with a characteristic, since both
            // ask the tuple line.
            return tupleLine.getNaturalTupleElement(naturalCharacteristic);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITdTupleElementNatural getNaturalTupleElement(ITdCharacteristicNatural naturalCharacteristic)
        {
            return tupleLine.getNaturalTupleElement(naturalCharacteristic);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getCharacteristics()
        {
            // Builds a fresh list from the tuple line's natural-element key set on every call, so
            // callers may change the result without touching the tuple line; the order is that
            // map's key order.
            return new ArrayList(tupleLine.getNaturalElements().keySet());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITdTupleElementNatural getNaturalTupleElement(int index)
        {
            // Reads the list given at construction by position; the cast fails if that entry is
            // not a natural tuple element, and java.util.List.get throws IndexOutOfBoundsException
            // for a bad index.
            return (ITdTupleElementNatural)this.naturalElements.get(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITdTupleElementNatural getLastNaturalTupleElement()
        {
            // Picks the final entry: with three elements this reads index 2, and with an empty
            // list it asks for index -1 and throws.
            return (ITdTupleElementNatural)this.naturalElements.get(naturalElements.size() - 1);
        }

        public virtual void setDeleteData(bool deleteData)
        {
        }

        public virtual bool isDeleteData()
        {
            // Always false, even right after setDeleteData(true), since nothing is stored.
            return false;
        }
    }
}
