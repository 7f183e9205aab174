/*
 * Represents one tuple on a result-set axis as a cursor. It keeps one element object per
 * characteristic of the axis and passes lifecycle events on to a provider and to those elements.
 * The axis builds it with a provider, and the constructor registers the tuple with that provider.
 * refreshData then resizes the element list to the current characteristic count, reusing, creating
 * or destroying elements as needed. A cursor move runs prepareCursorChange, notifyAxisCursorChange
 * and postprocessCursorChange in that order; each reaches the provider first and then every
 * element, and the last also asks the result set to check exceptions for this tuple. The axis
 * index set on each move is what previousTuple and nextTuple offset by one, and data cell details
 * are cached until the next move.
 */
#pragma warning disable 1718

namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
	using IKVM.Attributes;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;

	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx", "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.IRsAxisCursorMx" })]
	public sealed class RsAxisTupleMx : java.lang.Object, IRsAxisTupleMx, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.rri.ISender, IRsAxisCursorMx, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx, global::System.IComparable
	{

		// Position of this tuple on its axis. It stays -1 until the first notifyAxisCursorChange
		// calls setAxisIndex, so previousTuple before that asks the axis for index -2.
		private int m_index;

		// Element i corresponds to characteristic i once refreshData has run. destroy sets this to
		// null, and of the members reading it only hasElements checks for null.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/model/resultset/cursor/consumer/impl/RsAxisTupleElementMx;>;")]
		private java.util.List m_tupleElements;

		private RsAxisMx m_axis;

		// Receives every lifecycle call before the elements do. destroy does not clear it, unlike
		// the other references.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisTupleMx m_provider;
		// Query-view axis taken from the result-set axis at construction; refreshData reads the
		// characteristic list from it.
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis m_qvAxis;

		// Snapshot built by refreshData and null until the first refresh, so getCharacteristic
		// before then throws a NullReferenceException.
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal[] m_qvCharacteristics;

		// Lazily filled by getDataCellDetails and cleared on every axis cursor change, so it only
		// ever belongs to the current position.
		private IRsAxisTupleDataCellDetailsMx m_currentDataCellDetails;

		// Stored by setIsDetail and read back by isDetail; nothing else in this class reads it.
		private bool m_isDetail;

		[LineNumberTable(new byte[] { 34, 232, 33, 231, 79, 235, 81, 103, 103, 108, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RsAxisTupleMx(RsAxisMx axis, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisTupleMx provider) : base()
		{
			// -1 marks that no cursor position has been assigned yet.
			this.m_index = -1;
			this.m_tupleElements = new java.util.ArrayList();
			this.m_axis = axis;
			this.m_provider = provider;
			this.m_qvAxis = axis.getAxis();
			// Registering the tuple only after the fields above are set means any call the
			// provider makes back into this tuple finds the axis, provider and query axis in
			// place.
			this.m_provider.setTuple(this);
		}

		[LineNumberTable(new byte[] { 43, 139, 103, 54, 210, 103, 103, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void destroy()
		{
			// The provider is destroyed before the elements, then the references are dropped.
			// After this, size, getElement, refreshData and the cursor methods can no longer work
			// on this tuple.
			this.m_provider.destroy();
			for (int i = 0; i < this.m_tupleElements.size(); i++)
			{
				((RsAxisTupleElementMx)this.m_tupleElements.get(i)).destroy();
			}
			this.m_tupleElements = null;
			this.m_axis = null;
			this.m_qvAxis = null;
			this.m_qvCharacteristics = null;
		}

		[LineNumberTable(new byte[] { 61, 159, 2, 139, 113, 130, 103, 113, 140, 110, 109, 101, 178, 230, 54, 232, 78, 142, 104, 115, 7, 203 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void refreshData()
		{
			// The snapshot is taken before anything else refreshes, so element refreshes below and
			// later getCharacteristic calls see the current characteristic list. Passing a
			// zero-length typed array makes toArray return a new array of that type sized to the
			// list.
			this.m_qvCharacteristics = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal[])(object)this.m_qvAxis.getCharacteristicsExt().toArray(new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal[0]);
			// The provider refreshes before any element, including elements whose providers are
			// created from it in the loop below.
			this.m_provider.refreshData();
			// Example: with 3 existing elements and 5 characteristics, indices 0 to 2 are reused
			// and refreshed, and indices 3 and 4 are created and appended.
			int characteristicCount = this.m_axis.getAxis().countCharacteristics();
			for (int i = 0; i < characteristicCount; i++)
			{
				RsAxisTupleElementMx rsAxisTupleElementMx;
				// Elements are only ever appended in index order, so i being at or past the list
				// size means element i does not exist yet.
				if (i >= this.m_tupleElements.size())
				{
					dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisTupleElementMx iProviderRsAxisTupleElementMx = this.m_provider.createTupleElementProvider();
					RsAxisTupleElementMx.fzo();
					rsAxisTupleElementMx = new RsAxisTupleElementMx(this, i, iProviderRsAxisTupleElementMx);
					this.m_tupleElements.add(rsAxisTupleElementMx);
				}
				else
				{
					rsAxisTupleElementMx = (RsAxisTupleElementMx)this.m_tupleElements.get(i);
				}
				// Every surviving or new element is refreshed, not only the new ones.
				rsAxisTupleElementMx.refreshData();
			}
			// Negative when the axis gained characteristics, in which case the loop below does
			// nothing.
			int surplusCount = this.m_tupleElements.size() - characteristicCount;
			for (int j = 0; j < surplusCount; j++)
			{
				// Removing at the same index repeatedly works because each removal shifts the rest
				// down. Example: 5 elements and 2 characteristics give a surplus of 3, and
				// removing index 2 three times drops the original elements 2, 3 and 4. Each
				// element leaves the list before it is destroyed.
				RsAxisTupleElementMx rsAxisTupleElementMx2 = (RsAxisTupleElementMx)this.m_tupleElements.remove(characteristicCount);
				rsAxisTupleElementMx2.destroy();
			}
		}

		[LineNumberTable(new byte[] { 96, 139, 125, 38, 168 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void prepareCursorChange()
		{
			// The provider is prepared first, then each element in list order.
			this.m_provider.prepareCursorChange();
			java.util.Iterator iterator = this.m_tupleElements.iterator();
			while (iterator.hasNext())
			{
				RsAxisTupleElementMx rsAxisTupleElementMx = (RsAxisTupleElementMx)iterator.next();
				rsAxisTupleElementMx.prepareCursorChange();
			}
		}

		[LineNumberTable(new byte[] { 106, 103, 103, 141, 125, 40, 168 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void notifyAxisCursorChange(int newIndex, int delta)
		{
			// Dropping the cached details forces the next getDataCellDetails to ask the provider
			// for the new position.
			this.m_currentDataCellDetails = null;
			// The index is updated before the provider and elements are notified, so getAxisIndex
			// already returns newIndex while they handle the change. delta is passed on unchanged.
			this.setAxisIndex(newIndex);
			this.m_provider.notifyAxisCursorChange(newIndex, delta);
			java.util.Iterator iterator = this.m_tupleElements.iterator();
			while (iterator.hasNext())
			{
				RsAxisTupleElementMx rsAxisTupleElementMx = (RsAxisTupleElementMx)iterator.next();
				rsAxisTupleElementMx.notifyAxisCursorChange(newIndex, delta);
			}
		}

		[LineNumberTable(new byte[] { 117, 139, 125, 38, 168, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void postprocessCursorChange()
		{
			this.m_provider.postprocessCursorChange();
			java.util.Iterator iterator = this.m_tupleElements.iterator();
			while (iterator.hasNext())
			{
				RsAxisTupleElementMx rsAxisTupleElementMx = (RsAxisTupleElementMx)iterator.next();
				rsAxisTupleElementMx.postprocessCursorChange();
			}
			// Exceptions are checked only after the provider and every element have finished
			// postprocessing, with this tuple as the context.
			this.getResultSet().checkExceptions(this);
		}

		[LineNumberTable((ushort)210)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int size()
		{
			// Equals the axis characteristic count after a refreshData.
			return this.m_tupleElements.size();
		}

		[LineNumberTable((ushort)380)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IRsAxisTupleElementMx getElement(int index)
		{
			// The index must lie in 0..size()-1; otherwise the list's get throws
			// IndexOutOfBoundsException.
			return (IRsAxisTupleElementMx)this.m_tupleElements.get(index);
		}

		internal void setAxisIndex(int index)
		{
			this.m_index = index;
		}

		[LineNumberTable((ushort)191)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IResultSetMx getResultSet()
		{
			// Resolved through the axis on every call, so after destroy this throws because m_axis
			// is null.
			return this.m_axis.getResultSet();
		}

		public IRsAxisMx getAxis()
		{
			return this.m_axis;
		}

		[LineNumberTable((ushort)181)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal getQueryView()
		{
			return this.getResultSet().getQueryView();
		}

		[LineNumberTable((ushort)226)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IRsAxisTupleMx previousTuple()
		{
			// With m_index 4 this requests tuple 3 from the axis. The axis's getTuple decides what
			// happens at the first tuple.
			return this.m_axis.getTuple(this.m_index - 1);
		}

		[LineNumberTable((ushort)220)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IRsAxisTupleMx nextTuple()
		{
			return this.m_axis.getTuple(this.m_index + 1);
		}

		public dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase getPermaObject()
		{
			// Returns null for every call, matching isPermaObject, which reports false.
			return null;
		}

		[LineNumberTable((ushort)400)]
		public dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal getCharacteristic(int index)
		{
			// Reads the array built by the last refreshData, using the same index order as the
			// elements.
			return this.m_qvCharacteristics[index];
		}

		public int compareTo(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple dataCell)
		{
			// Returns 0 for any argument, so every pair of tuples compares as equal.
			return 0;
		}

		[LineNumberTable(new byte[] { 160, 145, 107, 177 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IRsAxisTupleDataCellDetailsMx getDataCellDetails()
		{
			// The provider is asked on the first call after a cursor change, and later calls
			// return the same object. If the provider returns null, it is asked again on each
			// call.
			if (this.m_currentDataCellDetails == null)
			{
				this.m_currentDataCellDetails = this.m_provider.getDataCellDetailsInternal();
			}
			return this.m_currentDataCellDetails;
		}

		[LineNumberTable(new byte[] { 160, 251, 124, 162, 135, 103, 162 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IRsAxisTupleElementMx getElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic)
		{
			// Returns null for a null characteristic or one whose query axis is a different object
			// from this tuple's query axis; the check compares references.
			if (characteristic == null || characteristic.getAxis() != this.getAxis().getAxis())
			{
				return null;
			}
			int index = characteristic.getIndex();
			// A negative characteristic index also yields null rather than an exception. An index
			// at or past size() still throws in getElement(int).
			if (index < 0)
			{
				return null;
			}
			// Example: a characteristic of this axis at index 2 yields element 2.
			return this.getElement(index);
		}

		[LineNumberTable((ushort)186)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSelector()
		{
			// Reached through the result set, just as getQueryView is.
			return this.getResultSet().getSelector();
		}

		public int getAxisIndex()
		{
			// Returns -1 before the first cursor change.
			return this.m_index;
		}

		[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
		public java.util.Iterator characteristicMemberIterator()
		{
			// Returns null rather than an empty iterator, so callers must check before iterating.
			return null;
		}

		public int equalsUpToIndex(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple axisTuple)
		{
			return 0;
		}

		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisHierarchyTupleInfo getAxisHierarchyInfo()
		{
			return null;
		}

		public int getDrillLevel()
		{
			return 0;
		}

		public int getGroupLevel()
		{
			return 0;
		}

		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getSortingDataCell()
		{
			return null;
		}

		public bool hasOnlyBaseMembers()
		{
			return false;
		}

		public void resetValueCheck()
		{
		}

		public bool isEmpty()
		{
			return false;
		}

		public bool isOverallResult()
		{
			return false;
		}

		public bool isValid()
		{
			return false;
		}

		public bool supportsSortByValue()
		{
			return false;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
		public java.util.List getInvalidValueMessages()
		{
			return null;
		}

		public bool hasInvalidValue()
		{
			return false;
		}

		public bool hasNewValue()
		{
			return false;
		}

		public bool isDataEntryEnabled()
		{
			return false;
		}

		public bool subComponentsHaveDifferentRRIReceivers()
		{
			return false;
		}

		public bool isDetail()
		{
			return this.m_isDetail;
		}

		public void setIsDetail(bool isDetail)
		{
			this.m_isDetail = isDetail;
		}

		[LineNumberTable((ushort)385)]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.@base.application.@base.IUnmodifiableList getElements()
		{
			// Always throws UnsupportedOperationException. getElementsIterator or getElement(int)
			// give access to the elements instead.
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable((ushort)390)]
		[Signature("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.Iterator getElementsIterator()
		{
			// The iterator starts at element 0 and is given this tuple as its source.
			return new RsAxisTupleElementsIteratorMx(this, 0);
		}

		[LineNumberTable((ushort)395)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasElements()
		{
			// The null check lets this answer false on a destroyed tuple instead of throwing.
			if (this.m_tupleElements != null && this.m_tupleElements.size() > 0)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable((ushort)405)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isElementSameAsPrevious(int index)
		{
			// The answer comes from the element at that index. An out-of-range index throws from
			// the list.
			return ((RsAxisTupleElementMx)this.m_tupleElements.get(index)).isElementSameAsPrevious();
		}

		public int countAlerts()
		{
			// Returns 0, which agrees with getMaxAlertLevel always reporting NORMAL.
			return 0;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
		public java.util.List getAlertThresholds()
		{
			return null;
		}

		[LineNumberTable((ushort)427)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel getMaxAlertLevel()
		{
			// Always NORMAL, whatever the tuple's data.
			return dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel.NORMAL;
		}

		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold getMaxAlertThreshold()
		{
			return null;
		}

		public bool isRRISender()
		{
			// Returns false, which agrees with getRRIReceivers and processGenericRRI returning
			// null.
			return false;
		}

		public dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
		{
			return null;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
		public java.util.List getRRIReceivers()
		{
			return null;
		}

		public bool isGenericRRISender()
		{
			return false;
		}

		public bool isPermaObject()
		{
			return false;
		}

		public void setDeleteData(bool deleteData)
		{
		}

		public bool isDeleteData()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable((ushort)1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;")]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView __n40fb72fefdee8020586f395e()
		{
			// Exposes getQueryView with the return type the consumer interfaces expect. The
			// explicit interface members further down route through these forwarders to the typed
			// methods above.
			return this.getQueryView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("previousTuple", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
		[LineNumberTable((ushort)1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple __n2f0bf4bf83c4a44f7d698c33()
		{
			return this.previousTuple();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("nextTuple", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable((ushort)1)]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple __nc6a677d2eb5ad92048d59f5f()
		{
			return this.nextTuple();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getPermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple __nc2b85fe8da57f81c63840122()
		{
			return this.getPermaObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable((ushort)1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getResultSet", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;")]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet __nfdaa8715d30c5e1c06232623()
		{
			// Returns the same result set as getResultSet, typed as the consumer interface.
			return this.getResultSet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getCharacteristic", "(I)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic __n1d275685effbbb7fb822d93e(int i)
		{
			// Forwards to getCharacteristic, so the same null-before-refresh rule holds for this
			// path.
			return this.getCharacteristic(i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable((ushort)1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public int compareTo(object o)
		{
			// A non-tuple argument makes the cast throw InvalidCastException. A null argument
			// passes the cast and yields 0.
			return this.compareTo((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getDataCellDetails", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails;")]
		[LineNumberTable((ushort)1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails __ndd9446f8f3a1a45ad758b7b0()
		{
			return this.getDataCellDetails();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getElement", "(I)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement __n8becf4b2f0d0fb0c25876336(int i)
		{
			// Both getElement overloads are forwarded here, so interface callers keep the null
			// rules of the characteristic overload.
			return this.getElement(i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable((ushort)1)]
		[NameSig("getElement", "(Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement __n8becf4b2f0d0fb0c25876336(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iqc)
		{
			return this.getElement(iqc);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
		public dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector __ndb273c5063fb5e91609ed8f4()
		{
			return this.getSelector();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1)]
		[NameSig("getAxis", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis __n9452012cd54fc96680d67a52()
		{
			return this.getAxis();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.getElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic)
		{
			// The characteristic overload of the interface reaches the typed getElement through
			// its forwarder, keeping the null checks for foreign or unindexed characteristics.
			return __n8becf4b2f0d0fb0c25876336(characteristic);
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.getElement(int index)
		{
			// Index lookups from the interface still throw on an out-of-range index.
			return __n8becf4b2f0d0fb0c25876336(index);
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.previousTuple()
		{
			// Interface callers get the same index-minus-one lookup as previousTuple.
			return __n2f0bf4bf83c4a44f7d698c33();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.nextTuple()
		{
			return __nc6a677d2eb5ad92048d59f5f();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.getCharacteristic(int index)
		{
			return __n1d275685effbbb7fb822d93e(index);
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.getAxis()
		{
			return __n9452012cd54fc96680d67a52();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.getDataCellDetails()
		{
			// Interface callers share the cache kept in m_currentDataCellDetails.
			return __ndd9446f8f3a1a45ad758b7b0();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.getPermaObject()
		{
			return __nc2b85fe8da57f81c63840122();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getQueryView()
		{
			// Both context interfaces that declare getQueryView resolve to the same forwarder.
			return __n40fb72fefdee8020586f395e();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getResultSet()
		{
			return __nfdaa8715d30c5e1c06232623();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
			return __n40fb72fefdee8020586f395e();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			// The selector comes from the result set, as in getSelector.
			return __ndb273c5063fb5e91609ed8f4();
		}

		[HideFromJava]
		int System.IComparable.CompareTo(object obj)
		{
			// System.IComparable callers go through the same compareTo path, so they also get 0
			// for any tuple argument.
			return this.compareTo(obj);
		}
	}
}
