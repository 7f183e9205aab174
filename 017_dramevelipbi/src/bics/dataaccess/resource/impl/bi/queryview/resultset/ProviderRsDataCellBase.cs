/*
 * Holds the shared state and data-entry logic of a result-set data cell: an original numeric
 * value, a row tuple, and one slot that holds either the column tuple, the result set, or a
 * rare-content object. Lookups for the result set, the column tuple and the rare content all
 * branch on the runtime type of that slot, and initRareContent replaces a tuple or result set in
 * it with rare content that copies both. Typed getters return a pending planning value from rare
 * content when one exists and otherwise the original value. Typed setters require data entry,
 * store the new planning value and then notify the result set's data-cell collection. Subclasses
 * supply the value type, the value exception and the raw typed reads.
 */
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using java.lang;
using java.util;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDataEntrySupport", "dramevel.ip.bi.base.application.base.impl.IDestructible", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellVirtualEntrySupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDeltaUpdateSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDocuments" })]
	public abstract partial class ProviderRsDataCellBase : Object, IProviderRsDataCell, IProviderRsDataCellCurrencyUnitSupport, IProviderRsDataCellDataEntrySupport, IProviderRsDataEntrySupport, dramevel.ip.bi.@base.application.@base.impl.IDestructible, IProviderRsDataCellVirtualEntrySupport, IProviderRsDataCellDeltaUpdateSupport, IProviderRsDataCellDocuments
	{
		// Set by setDeltaUpdate and cleared only by resetDeltaUpdate or the constructor.
		internal bool deltaUpdate;

		// A plain flag written through setDeleteData and read through isDeleteData; nothing in
		// this class acts on it.
		internal bool deleteData;

		// The constructor sets it to -1; hasDocument treats any value of 0 or below as no
		// document.
		protected internal int providerDocumentId;

		// The original value passed to setup; getOriginalDate and getOriginalTimeSpan convert it,
		// and a successful string entry overwrites it with the looked-up number.
		private double value;

		// Holds one of a column tuple, a ProviderResultSet or a ProviderRsDataCellRareContent, or
		// null after destroy; getResultSet, getColumnsTuple and getRareContent tell which by type
		// checks.
		private object multiplexedContent;

		// Kept apart from the multiplexed slot, so swapping in rare content never loses the row
		// tuple.
		private ProviderRsAxisTupleBase rowTuple;

		[HideFromReflection]
		public abstract dramevel.ip.bi.@base.application.@base.ValueType getValueType();

		[HideFromReflection]
		public abstract ResultSet.ValueException getValueException();

		[HideFromReflection]
		public abstract long getInt();

		[HideFromReflection]
		public abstract string getString();

		[HideFromReflection]
		public abstract bool getBoolean();

		[HideFromReflection]
		public abstract string getCurrencyUnitString();

		[HideFromReflection]
		public abstract long getLong();

		[HideFromReflection]
		public abstract IProviderRsCurrencyUnit getCurrencyUnit();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 76, 112, 140, 102, 108, 108, 103 })]
		protected internal virtual ProviderRsDataCellRareContent initRareContent()
		{
			// Returning existing rare content keeps its pending values, lock and messages across
			// calls.
			if (multiplexedContent is ProviderRsDataCellRareContent)
			{
				return (ProviderRsDataCellRareContent)multiplexedContent;
			}
			// The result set and column tuple are read from the old content before the slot is
			// replaced below; assigning first would make both lookups hit the new, empty object.
			// With a null slot, as after destroy, getResultSet cannot resolve and fails.
			ProviderRsDataCellRareContent providerRsDataCellRareContent = new ProviderRsDataCellRareContent();
			providerRsDataCellRareContent.setResultSet(getResultSet());
			providerRsDataCellRareContent.setColumnTuple(getColumnsTuple());
			multiplexedContent = providerRsDataCellRareContent;
			return providerRsDataCellRareContent;
		}

		/// <summary>
		/// Sets the value and the tuples of the cell. The content holds the column tuple, which
		/// leads to the result set, or the result set itself when there is no column tuple; a cell
		/// that takes entries keeps both in its rare content.
		/// </summary>
		internal virtual void setup(ProviderResultSet resultSet, double value, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple rowsTuple, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple columnsTuple, bool inputEnabled, bool virtualEntry)
		{
			this.value = value;
			this.rowTuple = (ProviderRsAxisTupleBase)rowsTuple;
			// Either flag forces rare content, because the entry state and the virtual-entry
			// marker live only there; for example, inputEnabled false with virtualEntry true still
			// yields rare content, but isDataEntryEnabled then reports false.
			if (inputEnabled || virtualEntry)
			{
				ProviderRsDataCellRareContent rareContent = new ProviderRsDataCellRareContent();
				rareContent.setResultSet(resultSet);
				rareContent.setColumnTuple((ProviderRsAxisTupleBase)columnsTuple);
				rareContent.setIsEntryEnabled(inputEnabled);
				rareContent.HasVirtualEntry = virtualEntry;
				multiplexedContent = rareContent;
			}
			else if (columnsTuple != null)
			{
				// Storing only the tuple is enough, because getResultSet reaches the result set
				// through it.
				multiplexedContent = columnsTuple;
			}
			else
			{
				// With no entry flags and no column tuple, the result set itself is stored so
				// getResultSet still answers; getColumnsTuple then returns null.
				multiplexedContent = resultSet;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(105)]
		protected internal virtual ProviderQueryView getQueryView()
		{
			return getResultSet().getQueryView();
		}

		internal abstract int getKid();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			59,
			112,
			115,
			112,
			140
		})]
		protected internal virtual ProviderResultSet getResultSet()
		{
			// Tuple content yields the tuple's result set, and result-set content is returned as
			// it is; otherwise the answer comes from rare content, which setup and initRareContent
			// fill with the result set.
			if (multiplexedContent is ProviderRsAxisTupleBase)
			{
				return ((ProviderRsAxisTupleBase)multiplexedContent).getResultSet();
			}
			if (multiplexedContent is ProviderResultSet)
			{
				return (ProviderResultSet)multiplexedContent;
			}
			return getRareContent().getResultSet();
		}

		[LineNumberTable(new byte[]
		{
			69,
			112,
			140
		})]
		protected internal virtual ProviderRsDataCellRareContent getRareContent()
		{
			// Returns null rather than creating anything, so read-only callers such as hasNewValue
			// and isValueLocked never allocate rare content.
			if (multiplexedContent is ProviderRsDataCellRareContent)
			{
				return (ProviderRsDataCellRareContent)multiplexedContent;
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			106,
			112,
			108,
			112,
			147
		})]
		public virtual ProviderRsAxisTupleBase getColumnsTuple()
		{
			// Result-set content and a null slot both yield null.
			if (multiplexedContent is ProviderRsAxisTupleBase)
			{
				return (ProviderRsAxisTupleBase)multiplexedContent;
			}
			if (multiplexedContent is ProviderRsDataCellRareContent)
			{
				return ((ProviderRsDataCellRareContent)multiplexedContent).getColumnTuple();
			}
			return null;
		}

		public virtual double getOriginalValue()
		{
			return value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			105,
			103
		})]
		public virtual bool isDataEntryEnabled()
		{
			// A cell without rare content is never entry-enabled.
			ProviderRsDataCellRareContent rareContent = getRareContent();
			if (rareContent != null && rareContent.isEntryEnabled())
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(138)]
		protected internal virtual ProviderRsDataCells getProviderDataCells()
		{
			return getResultSet().getProviderDataCells();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			50,
			103
		})]
		internal virtual ProviderQvDataCell getQvDataCell()
		{
			// Finds the query view's cell by the kid that the subclass supplies.
			int kid = getKid();
			return getQueryView().getDataCellByKid(kid);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			147,
			112,
			147
		})]
		public virtual Date getOriginalDate()
		{
			// The stored double is converted to an int before intToDate, so any fractional part is
			// dropped.
			if (getValueType() == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
			{
				return RsbolConverter.intToDate(ByteCodeHelper.d2i(value));
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			197,
			112,
			147
		})]
		public virtual long getOriginalTimeSpan()
		{
			// Example: a stored value of 90.0 yields 90000; cells of other value types yield 0.
			if (getValueType() == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
			{
				return ByteCodeHelper.d2l(value) * 1000L;
			}
			return 0L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			21,
			107,
			171,
			135,
			107,
			172
		})]
		public virtual List getInvalidValueMessages()
		{
			// Message lists exist only for entry-enabled cells; otherwise this throws, and so do
			// resetInvalidValueMessages and addInvalidValueMessage, which go through here.
			if (!isDataEntryEnabled())
			{
				throw UnsupportedOperationException.__unmap(new UnsupportedOperationException());
			}
			ProviderRsDataCellRareContent providerRsDataCellRareContent = initRareContent();
			// The list is created on first use with room for three messages and is then reused.
			if (providerRsDataCellRareContent.getInvalidMessages() == null)
			{
				providerRsDataCellRareContent.setInvalidMessages(new ArrayList(3));
			}
			return providerRsDataCellRareContent.getInvalidMessages();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(409)]
		public virtual bool supportsValueLocking()
		{
			return isDataEntryEnabled();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			125,
			112,
			135,
			113,
			137,
			137
		})]
		public virtual double getValue()
		{
			// A pending planning value wins over the original value; non-numeric value types read
			// as 0 whatever is stored.
			if (getValueType().isNumber())
			{
				ProviderRsDataCellRareContent rareContent = getRareContent();
				if (rareContent != null && rareContent.hasNewValue())
				{
					return rareContent.getPlanningValue();
				}
				return getOriginalValue();
			}
			return 0f;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			188,
			232,
			54,
			135,
			167,
			231,
			71
		})]
		public ProviderRsDataCellBase()
		{
			// -1 marks a cell without a document.
			deltaUpdate = false;
			deleteData = false;
			providerDocumentId = -1;
		}

		public virtual void destroy()
		{
			// Clearing the slot also drops any rare content, pending values and lock; getResultSet
			// and everything built on it can no longer resolve afterwards.
			value = 0f;
			rowTuple = null;
			multiplexedContent = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(96)]
		protected internal virtual int getKidMultiplier()
		{
			return getQueryView().getDataCellKidMultiplier();
		}

		public virtual ProviderRsAxisTupleBase getRowsTuple()
		{
			return rowTuple;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			102,
			123,
			171,
			135,
			119,
			114,
			102,
			110,
			102,
			103,
			108,
			103,
			172
		})]
		public virtual void setValue(string newValue)
		{
			// String entry needs both data entry and the STRING value type.
			if (!isDataEntryEnabled() || getValueType() != dramevel.ip.bi.@base.application.@base.ValueType.STRING)
			{
				throw UnsupportedOperationException.__unmap(new UnsupportedOperationException());
			}
			ProviderRsDataCellRareContent providerRsDataCellRareContent = initRareContent();
			// The pending string is compared by reference, so the lookup is skipped only when that
			// same instance is already pending; an equal but distinct string repeats it.
			if (!providerRsDataCellRareContent.hasNewValue() || (object)providerRsDataCellRareContent.getPlanningStringValue() != (object)newValue)
			{
				// The text is mapped to a number through the query view's cell, which must be a
				// ProviderQvDataCellSID or the cast fails; text that maps to null leaves
				// everything unchanged and throws nothing.
				Integer sidForValue = ((ProviderQvDataCellSID)((Object)getQvDataCell())).getSidForValue(newValue);
				if (sidForValue != null)
				{
					// Unlike the other setters, this overwrites the original value field as well,
					// so getOriginalValue then returns the mapped number, which also becomes the
					// planning value.
					value = unchecked((double)sidForValue.intValue());
					providerRsDataCellRareContent.clearInvalidMessage();
					providerRsDataCellRareContent.setPlanningStringValue(newValue);
					providerRsDataCellRareContent.setPlanningValue(value);
					providerRsDataCellRareContent.setHasNewValue(true);
					// The data-cell collection is notified last, once rare content holds the
					// complete new state.
					getProviderDataCells().notifyNewValue(this);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			130,
			112,
			135,
			113,
			137,
			169
		})]
		public virtual Date getDate()
		{
			// Same order as getValue: the pending planning date comes first, then the converted
			// original value, and other types return null.
			if (getValueType() == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
			{
				ProviderRsDataCellRareContent rareContent = getRareContent();
				if (rareContent != null && rareContent.hasNewValue())
				{
					return rareContent.getPlanningDateValue();
				}
				return getOriginalDate();
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			158,
			123,
			171,
			135,
			119,
			102,
			103,
			103,
			140
		})]
		public virtual void setValue(Date newValue)
		{
			if (!isDataEntryEnabled() || getValueType() != dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
			{
				throw UnsupportedOperationException.__unmap(new UnsupportedOperationException());
			}
			ProviderRsDataCellRareContent providerRsDataCellRareContent = initRareContent();
			// Dates are also compared by reference, so an equal Date in a different instance still
			// counts as a change and notifies again.
			if (!providerRsDataCellRareContent.hasNewValue() || (object)providerRsDataCellRareContent.getPlanningDateValue() != (object)newValue)
			{
				providerRsDataCellRareContent.clearInvalidMessage();
				providerRsDataCellRareContent.setHasNewValue(true);
				providerRsDataCellRareContent.setPlanningDateValue(newValue);
				getProviderDataCells().notifyNewValue(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			181,
			112,
			135,
			113,
			137,
			137
		})]
		public virtual long getTimeSpan()
		{
			if (getValueType() == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
			{
				ProviderRsDataCellRareContent rareContent = getRareContent();
				if (rareContent != null && rareContent.hasNewValue())
				{
					return rareContent.getPlanningTimeSpan();
				}
				return getOriginalTimeSpan();
			}
			return 0L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			208,
			123,
			171,
			135,
			119,
			102,
			103,
			103,
			140
		})]
		public virtual void setValue(long newValue)
		{
			if (!isDataEntryEnabled() || getValueType() != dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
			{
				throw UnsupportedOperationException.__unmap(new UnsupportedOperationException());
			}
			ProviderRsDataCellRareContent providerRsDataCellRareContent = initRareContent();
			// Time spans are compared by value, so setting the pending value again changes nothing
			// and sends no notification.
			if (!providerRsDataCellRareContent.hasNewValue() || providerRsDataCellRareContent.getPlanningTimeSpan() != newValue)
			{
				providerRsDataCellRareContent.clearInvalidMessage();
				providerRsDataCellRareContent.setHasNewValue(true);
				providerRsDataCellRareContent.setPlanningTimeSpan(newValue);
				getProviderDataCells().notifyNewValue(this);
			}
		}

		public virtual void setValue(double newValue)
		{
			// Unlike the other setters, this checks only data entry and not the value type.
			if (!isDataEntryEnabled())
			{
				throw UnsupportedOperationException.__unmap(new UnsupportedOperationException());
			}
			ProviderRsDataCellRareContent providerRsDataCellRareContent = initRareContent();
			// Setting the same planning value again does nothing; NaN never equals itself, so NaN
			// is always treated as a new value and notifies.
			if (!providerRsDataCellRareContent.hasNewValue() || providerRsDataCellRareContent.getPlanningValue() != newValue)
			{
				providerRsDataCellRareContent.clearInvalidMessage();
				providerRsDataCellRareContent.setHasNewValue(true);
				providerRsDataCellRareContent.setPlanningValue(newValue);
				getProviderDataCells().notifyNewValue(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			231,
			135,
			102,
			102,
			166,
			108
		})]
		public virtual void revertValue()
		{
			// Reverting needs no entry permission: rare content, when present, drops its planning
			// value and messages, and the data-cell collection is told in every case.
			ProviderRsDataCellRareContent rareContent = getRareContent();
			if (rareContent != null)
			{
				rareContent.revertPlanningValue();
				rareContent.clearInvalidMessage();
			}
			getProviderDataCells().revertValue(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			246,
			103
		})]
		public virtual bool hasNewValue()
		{
			ProviderRsDataCellRareContent rareContent = getRareContent();
			if (rareContent != null && rareContent.hasNewValue())
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			0,
			107,
			171,
			103
		})]
		public virtual bool hasInvalidValue()
		{
			// Unlike hasNewValue, this throws for cells without data entry instead of returning
			// false.
			if (!isDataEntryEnabled())
			{
				throw UnsupportedOperationException.__unmap(new UnsupportedOperationException());
			}
			ProviderRsDataCellRareContent rareContent = getRareContent();
			if (rareContent != null && rareContent.hasInvalidMessages())
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			9,
			107
		})]
		internal virtual void resetInvalidValueMessages()
		{
			getInvalidValueMessages().clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			13,
			109
		})]
		internal virtual void addInvalidValueMessage(dramevel.ip.bi.@base.application.message.IMessage message)
		{
			getInvalidValueMessages().add(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			46,
			103,
			102
		})]
		public virtual void detachLock()
		{
			// Creates rare content if it is missing, so this works on any cell that can still
			// resolve its result set.
			ProviderRsDataCellRareContent providerRsDataCellRareContent = initRareContent();
			providerRsDataCellRareContent.detachLock();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			36,
			99,
			107,
			171,
			103,
			135,
			134,
			108,
			104,
			103,
			167,
			103
		})]
		public virtual void setValueLock(bool keepValueDuringEntry)
		{
			int keepValue = keepValueDuringEntry ? 1 : 0;
			// Requires data entry, through supportsValueLocking.
			if (!supportsValueLocking())
			{
				throw UnsupportedOperationException.__unmap(new UnsupportedOperationException());
			}
			ProviderRsDataCellRareContent providerRsDataCellRareContent = initRareContent();
			// A missing lock is fetched from the query view's lock map and then kept in rare
			// content; marking it as checked stops isValueLocked from looking it up again.
			ProviderQvDataCellLock providerQvDataCellLock = providerRsDataCellRareContent.getLock();
			if (providerQvDataCellLock == null)
			{
				ProviderQvDataCellLockMap dataCellLockMap = getQueryView().getDataCellLockMap();
				providerQvDataCellLock = dataCellLockMap.getByDataCell(this);
				providerRsDataCellRareContent.setLock(providerQvDataCellLock);
				providerRsDataCellRareContent.setIsPlanningLockChecked(true);
			}
			providerQvDataCellLock.setValueLock(keepValue != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			79,
			135,
			102,
			130,
			135,
			107,
			140,
			108,
			168,
			103,
			167
		})]
		public virtual bool isValueLocked()
		{
			// Without rare content the cell counts as unlocked, and nothing is created.
			ProviderRsDataCellRareContent rareContent = getRareContent();
			if (rareContent == null)
			{
				return false;
			}
			ProviderQvDataCellLock @lock = rareContent.getLock();
			// The lock map is consulted only on the first check; its result, possibly null, is
			// cached with the checked flag, so a lock added to the map later is not seen through
			// this cell.
			if (!rareContent.isLockChecked())
			{
				ProviderQvDataCellLockMap dataCellLockMap = getQueryView().getDataCellLockMap();
				if (dataCellLockMap.containsDataCellLock(this))
				{
					@lock = dataCellLockMap.getByDataCell(this);
				}
				rareContent.setIsPlanningLockChecked(true);
				rareContent.setLock(@lock);
			}
			if (@lock != null && @lock.isValueLocked())
			{
				return true;
			}
			return false;
		}

		public virtual void setDeleteData(bool deleteData)
		{
			this.deleteData = deleteData;
		}

		public virtual bool isDeleteData()
		{
			return deleteData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			124,
			135,
			102,
			135
		})]
		public virtual void resetValueCheck()
		{
			// Creates rare content if needed and drops the whole message list;
			// getInvalidValueMessages rebuilds it on demand.
			ProviderRsDataCellRareContent providerRsDataCellRareContent = initRareContent();
			if (providerRsDataCellRareContent != null)
			{
				providerRsDataCellRareContent.setInvalidMessages(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			133,
			103
		})]
		public virtual bool getHasVirtualEntry()
		{
			ProviderRsDataCellRareContent rareContent = getRareContent();
			if (rareContent != null && rareContent.hasVirtualEntry())
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(512)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Formats the value exception, then a colon and a space, then getValue().
			return new StringBuilder(String.valueOf((object)getValueException().ToString())).append(": ").append(getValue()).ToString();
		}

		public virtual bool isDeltaUpdate()
		{
			return deltaUpdate;
		}

		public virtual void setDeltaUpdate(bool isDeltaUpdate)
		{
			int requested = isDeltaUpdate ? 1 : 0;
			// Only a change from false to true is applied: once the flag is set, passing false
			// leaves it true until resetDeltaUpdate.
			if (!deltaUpdate && (deltaUpdate ? 1 : 0) != requested)
			{
				deltaUpdate = (requested != 0);
			}
		}

		public virtual void resetDeltaUpdate()
		{
			deltaUpdate = false;
		}

		public virtual bool hasDocument()
		{
			// An id of 0 and the initial -1 both count as no document.
			if (providerDocumentId > 0)
			{
				return true;
			}
			return false;
		}

		public virtual int getDocumentId()
		{
			return providerDocumentId;
		}

		public virtual void setDocumentId(int documentId)
		{
			providerDocumentId = documentId;
		}
	}
}
