using System;
using System.Collections.Generic;
using dramevel.ip.bi.@base.application.@base;



namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
    using System.Runtime.CompilerServices;

	using IDestructible = dramevel.ip.bi.@base.application.@base.impl.IDestructible;
	using BiStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilder;
	using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;

	/// <summary>
	/// Container for rarely needed / extended information about ProviderRsDataCells. This container
	/// saves memory for the general case where no planning is done and no invalid messages exist.
	/// May contain the any information that is rarely used to reduce the overall memory footprint of
	/// data cells (modified time stamp, invalid messages, changed column set, internal keys?, ...).
	/// 
	/// </summary>
	/// <seealso cref= ProviderRsResultSetContainer
	/// @version $Revision: #1 $ </seealso>
	public class ProviderRsDataCellRareContent : IDestructible
	{
		/// <summary>
		/// Every field starts at its default and is reset by destroy, so a freshly created holder
		/// reports no lock, no new value, no invalid messages and entry disabled.
		/// </summary>
		private ProviderResultSet resultSet;
		private ProviderRsAxisTupleBase columnTuple;
		private java.util.Date planningDate;
		private long planningTimeSpan;
		private double planningValue;
		private bool planningHasNewValue;
		private java.util.List planningInvalidMessages;
		private ProviderQvDataCellLock planningLock;
		private bool planningLockChecked;
		private bool planningEnabled;
		private bool virtualEntry;

		/// <summary>
		/// Marks the cell as a planning cell. Data-entry will only be possible when this method has been called.
		/// </summary>
		internal virtual bool IsEntryEnabled
		{
			set
			{
				this.planningEnabled = value;
			}
		}

		/// <summary>
		/// Marks the cell as having a virtual value that can be changed.
		/// </summary>
		internal virtual bool HasVirtualEntry
		{
			set
			{
				this.virtualEntry = value;
			}
		}

		internal virtual ProviderResultSet ResultSet
		{
			get
			{
				return resultSet;
			}
			set
			{
				resultSet = value;
			}
		}

		internal virtual ProviderRsAxisTupleBase ColumnTuple
		{
			get
			{
				return columnTuple;
			}
			set
			{
				columnTuple = value;
			}
		}

		/// <summary>
		/// Set through HasNewValue and cleared by revertPlanningValue; PlanningValue is only
		/// meaningful while this returns true.
		/// </summary>
		internal virtual bool hasNewValue()
		{

			return planningHasNewValue;
		}

		/// <summary>
		/// The planning value set through setPlanningValue; revertPlanningValue and destroy reset
		/// it to 0.
		/// </summary>
		internal virtual double PlanningValue
		{
			get
			{

				return planningValue;
			}
		}

		/// <summary>
		/// Lazy delete of invalid message contexts
		/// </summary>
		internal virtual void clearInvalidMessage()
		{
			// The list instance is kept and only emptied, so callers holding it from
			// InvalidMessages see the cleared state; a null list stays null.
			if(planningInvalidMessages != null)
			{
				planningInvalidMessages.clear();
			}
		}

		/// <param name="has_new_value">
		///             the has_new_value to set </param>
		internal virtual bool HasNewValue
		{
			set
			{
				this.planningHasNewValue = value;
			}
		}

		/// <summary>
		/// Gets planning string value.
		/// </summary>
		/// <returns> Planning string value. </returns>
		internal virtual string PlanningStringValue
		{
			get
			{
				return planningString;
			}
			set
			{
				planningString = value;
			}
		}


		/// <summary>
		/// Gets planning date value.
		/// </summary>
		/// <returns> Planning date value. </returns>
		internal virtual java.util.Date PlanningDateValue
		{
			get
			{
				return planningDate;
			}
			set
			{
				planningDate = value;
			}
		}


		/// <summary>
		/// Gets planning timespan value.
		/// </summary>
		/// <returns> Planning timespan value. </returns>
		internal virtual long PlanningTimeSpan
		{
			get
			{
				return planningTimeSpan;
			}
			set
			{
				planningTimeSpan = value;
			}
		}




		//Planning

		//Planning specific values
		/// <summary>
		/// Revert (not publish) planning value
		/// </summary>
		internal virtual void revertPlanningValue()
		{
			// Resets the date, timespan, numeric value and new-value flag, but leaves the planning
			// string, invalid messages and lock as they are.
			this.planningDate = null;
			this.planningTimeSpan = 0;
			this.planningValue = 0;
			this.planningHasNewValue = false;
		}

		/// <returns> true if the cell has invalid contexts (or failed to validate)  </returns>
		internal virtual bool hasInvalidMessages()
		{
			// Both a null list and an empty list count as having no invalid messages.
			if(planningInvalidMessages != null && planningInvalidMessages.size() > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The getter can return null when no list was ever set or after destroy, so callers should
		/// use hasInvalidMessages for a null-safe check.
		/// </summary>
		internal virtual java.util.List InvalidMessages
		{
			get
			{
				return planningInvalidMessages;
			}
			set
			{
				planningInvalidMessages = value;
			}
		}


		/// <summary>
		/// Clearing the checked flag together with the lock means the next caller sees the lock as
		/// not yet checked.
		/// </summary>
		internal virtual void detachLock()
		{
			this.planningLock = null;
			this.planningLockChecked = false;
		}

		internal virtual ProviderQvDataCellLock Lock
		{
			get
			{
				return planningLock;
			}
			set
			{
				planningLock = value;
			}
		}
		/// <returns> the planning_lock_checked </returns>
		internal virtual bool LockChecked
		{
			set
			{
				this.planningLockChecked = value;
			}
			get
			{
				return planningLockChecked;
			}
		}


		// The data cells use the accessors below; they read and write the same fields as the
		// properties above.
		internal virtual void setIsEntryEnabled(bool enabled) { this.planningEnabled = enabled; }
		internal virtual bool isEntryEnabled() { return this.planningEnabled; }
		internal virtual void setResultSet(ProviderResultSet resultSet) { this.resultSet = resultSet; }
		internal virtual ProviderResultSet getResultSet() { return this.resultSet; }
		internal virtual void setColumnTuple(ProviderRsAxisTupleBase columnTuple) { this.columnTuple = columnTuple; }
		internal virtual ProviderRsAxisTupleBase getColumnTuple() { return this.columnTuple; }
		internal virtual void setHasNewValue(bool hasNewValue) { this.planningHasNewValue = hasNewValue; }
		internal virtual void setPlanningValue(double value) { this.planningValue = value; }
		internal virtual double getPlanningValue() { return this.planningValue; }
		internal virtual void setPlanningStringValue(string value) { this.planningString = value; }
		internal virtual string getPlanningStringValue() { return this.planningString; }
		internal virtual void setPlanningDateValue(java.util.Date value) { this.planningDate = value; }
		internal virtual java.util.Date getPlanningDateValue() { return this.planningDate; }
		internal virtual void setPlanningTimeSpan(long value) { this.planningTimeSpan = value; }
		internal virtual long getPlanningTimeSpan() { return this.planningTimeSpan; }
		internal virtual void setInvalidMessages(java.util.List messages) { this.planningInvalidMessages = messages; }
		internal virtual java.util.List getInvalidMessages() { return this.planningInvalidMessages; }
		internal virtual void setLock(ProviderQvDataCellLock dataCellLock) { this.planningLock = dataCellLock; }
		internal virtual ProviderQvDataCellLock getLock() { return this.planningLock; }
		internal virtual void setIsPlanningLockChecked(bool isChecked) { this.planningLockChecked = isChecked; }
		internal virtual bool isLockChecked() { return this.planningLockChecked; }

        private String planningString;

		internal virtual bool EntryEnabled
		{
			get
			{
				return planningEnabled;
			}
		}

		internal virtual bool hasVirtualEntry()
		{
			return virtualEntry;
		}

		/// <summary>
		/// Drops references to the result set, tuple, lock and message list so they are no longer
		/// held through this object; the planning string is not reset here.
		/// </summary>
		public virtual void destroy()
		{
			this.resultSet = null;
			this.columnTuple = null;
			this.planningDate = null;
			this.planningTimeSpan = 0;
			this.planningValue = 0;
			this.planningHasNewValue = false;
			this.planningInvalidMessages = null;
			this.planningLock = null;
			this.planningLockChecked = false;
			this.planningEnabled = false;
			this.virtualEntry = false;
		}
	}

}
