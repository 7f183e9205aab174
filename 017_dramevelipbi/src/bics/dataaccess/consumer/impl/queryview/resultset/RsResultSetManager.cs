/*
 * Keeps one result set for a query view, rebuilds it on request and tracks whether it is still
 * current. The constructor subscribes to the query view's STATE_CHANGED events, and onEvent turns
 * each event into an invalidation reason that it passes on to the held result set. getResultSet
 * fixes the requested type, maps it to an active type and waits for any background load. It then
 * creates or reuses the result set, fetches its data and marks it valid. getResultSetAsynchron can
 * start that load on a separate thread, and isAsynchronResultSetAccessInProcess takes over the
 * thread's result set once the thread has finished. Size limits are read lazily from query view
 * properties, and clipping windows are kept in a list whose changes also invalidate the result
 * set.
 */
using System;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset
{
	public class RsResultSetManager : java.lang.Object, dramevel.ip.bi.@base.@event.IEventListener, IRsResultSetManagerBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManager, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		/// <summary>
		/// Used by setRequestedResultSetType when DEFAULT is requested on a provider that supports
		/// direct result sets, unless a non-empty override property names another type.
		/// </summary>
		private static dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType DEFAULT_TYPE = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.OBJECTS;

		/// <summary>
		/// -1 means the property has not been read yet; getResultSetSizeLimitMaximum fills it in on
		/// first use and caches it.
		/// </summary>
		private int resultSetSizeLimitMax;

		/// <summary>
		/// -1 means not yet read; getResultSetSizeLimitDefault caches the resolved value here.
		/// </summary>
		private int resultSetSizeLimitDefault;

		/// <summary>
		/// Clipping windows added through addClipping, each registered with this manager while it
		/// is in the list.
		/// </summary>
		private java.util.List clippings;

		private IQueryViewInternal queryView;

		/// <summary>
		/// The manager owns this instance. It destroys it when the instance is replaced by another
		/// type, taken over from a background load, or released by notifyResultSetDestroy or
		/// destroy.
		/// </summary>
		private IResultSetBase resultSet;

		/// <summary>
		/// Set by getResultSetAsynchron when a background load starts. It is reset to null once
		/// isAsynchronResultSetAccessInProcess finds the thread finished and adopts its result set.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.misc.AsynchronousResultSetAccess asynchronousResultSetAccess;

		/// <summary>
		/// True only while getResultSetAsynchron is inside synchronizeServerState. getResultSet
		/// clears it, so a synchronous request during that call makes getResultSetAsynchron return
		/// false without starting a thread.
		/// </summary>
		private bool inAsynchronousAccessPreparation;

		/// <summary>
		/// Type of the held result set; getResultSet compares it with the newly determined type to
		/// decide between reuse and recreation.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType currentResultSetType;

		/// <summary>
		/// Cleared by every setInvalid; getResultSet does work only while this is false or when the
		/// caller forces it.
		/// </summary>
		private bool resultSetValid;

		/// <summary>
		/// Null until the first request. After that it is replaced only when
		/// setRequestedResultSetType is called with enforce set to true.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType requestedResultSetType;

		/// <summary>
		/// 0 means use the default limit and -1 means use the maximum, as resolved by
		/// getResultSetSizeLimitResolved; the field starts at 0.
		/// </summary>
		private int resultSetSizeLimit;

		/// <summary>
		/// Set only while notifyResultSetChanged passes the event to the query view, so onEvent
		/// ignores RESULT_SET_CHANGED events that come back from that call.
		/// </summary>
		private bool insideResultSetChangedEvent;

		/// <summary>
		/// Most recent reason passed to setInvalid; setValid resets it to null.
		/// </summary>
		private IRsResultSetManagerBase.InvalidationReason invalidationReason;

		/// <summary>
		/// Called by addClipping. It marks the result set out of date and announces
		/// CLIPPING_CHANGED through the query view.
		/// </summary>
		internal virtual void setClippingOutOfSync()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.CLIPPING_CHANGED);
			this.queryView.notifyResultSetChanged(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.CLIPPING_CHANGED);
		}

		/// <summary>
		/// The size limits start at -1 so their getters read the properties on first use. The
		/// listener registered here is removed again by destroy.
		/// </summary>
		public RsResultSetManager(IQueryViewInternal queryView)
		{
			this.resultSetSizeLimitMax = -1;
			this.resultSetSizeLimitDefault = -1;
			this.clippings = new java.util.ArrayList();
			this.queryView = queryView;
			this.queryView.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
		}

		/// <summary>
		/// Requests the DEFAULT type without forcing. The DEFAULT type is resolved only if no type
		/// has been requested before.
		/// </summary>
		public virtual IResultSetBase getResultSet()
		{
			return this.getResultSet(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.DEFAULT);
		}

		public virtual IResultSetBase getResultSet(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType type)
		{
			return this.getResultSet(type, false);
		}

		/// <summary>
		/// The reason is set before the event goes out, so listeners that ask for the result set
		/// during the event trigger a rebuild. The flag makes onEvent drop the RESULT_SET_CHANGED
		/// that comes back through the query view.
		/// </summary>
		public virtual void notifyResultSetChanged(dramevel.ip.bi.@base.@event.EventType eventType)
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.DATA_CHANGED);
			this.insideResultSetChangedEvent = true;
			this.queryView.notifyResultSetChanged(eventType);
			this.insideResultSetChangedEvent = false;
		}

		/// <summary>
		/// Does nothing while the result set is valid and enforce is false, and returns the held
		/// instance. Otherwise it resolves the type, waits for any background load and creates or
		/// reuses the result set. In both cases it then calls getData and marks the result set
		/// valid.
		/// </summary>
		public virtual IResultSetBase getResultSet(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType type, bool enforce)
		{
			bool force = enforce;
			if (!this.isValid() || force)
			{
				// With enforce false, a type passed here is ignored once an earlier call has fixed
				// the requested type.
				this.setRequestedResultSetType(type, force);
				// Maps EXPORT to CURSOR or OBJECTS; OBJECTS and CURSOR pass through unchanged.
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType resultSetType = this.determineNewActiveResultSetType();
				// Clearing this flag aborts a getResultSetAsynchron call that is currently inside
				// synchronizeServerState.
				this.inAsynchronousAccessPreparation = false;
				// If a background thread is running, this waits for it. The second
				// isAsynchronResultSetAccessInProcess call then finds the thread finished and
				// swaps in the thread's result set before the type check below.
				if (this.isAsynchronResultSetAccessInProcess())
				{
					dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = null;
					try
					{
						statisticEvent = this.startProfilingEvent("AsynchronousAccess: Join");
						this.asynchronousResultSetAccess.join();
					}
					catch (java.lang.InterruptedException)
					{
						// After an interrupt the held result set is dropped, so the check below
						// creates a fresh one.
						this.resultSet = null;
					}
					this.endStatisticEvent(statisticEvent);
					this.isAsynchronResultSetAccessInProcess();
				}
				this.queryView.initializeState();
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent2 = null;
				// A new instance is built only when the active type changed or none is held;
				// otherwise the existing one is reused and only refetched.
				if (resultSetType != this.currentResultSetType || this.resultSet == null)
				{
					statisticEvent2 = this.startStatisticEvent(IStatisticEventTypes.GET_RESULT_SET);
					if (this.resultSet != null)
					{
						this.resultSet.destroy();
						this.resultSet = null;
					}
					dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView providerQueryView = this.getProviderQueryView();
					if (resultSetType == dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.OBJECTS)
					{
						this.resultSet = this.createResultSet(this, this.queryView, providerQueryView);
					}
					else
					{
						if (resultSetType == dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.CURSOR)
						{
							// CURSOR is requested only when the provider implemented
							// IProviderQvDirectResultSet at the time the type was fixed; the cast
							// depends on that still holding.
							dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDirectResultSet iProviderQvDirectResultSet = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDirectResultSet)providerQueryView;
							dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderResultSetMx providerResultSetMx = iProviderQvDirectResultSet.createCursorResultSetProvider(resultSetType);
							this.resultSet = new dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.ResultSetMx(this, this.queryView, providerResultSetMx);
						}
						else
						{
							// determineNewActiveResultSetType returns only OBJECTS or CURSOR, so
							// this branch is reached only by an override of that method.
							throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException(new java.lang.StringBuilder("Illegal new resultset type: ").append(resultSetType).ToString()));
						}
					}
					// The query view listens for changes on every newly created result set; the
					// result set taken over from a background load is registered in
					// isAsynchronResultSetAccessInProcess.
					this.resultSet.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED, this.queryView);
					this.currentResultSetType = resultSetType;
				}
				// Runs on every rebuild, including when an existing instance is reused.
				this.resultSet.getData();
				if (statisticEvent2 != null)
				{
					this.endStatisticEvent(statisticEvent2);
				}
				this.setValid();
			}
			return this.resultSet;
		}

		private bool isValid()
		{
			return this.resultSetValid;
		}

		/// <summary>
		/// Example: with a direct result set provider, DEFAULT and the override property "export"
		/// give EXPORT, and "base" gives CURSOR. A null, empty or other value gives OBJECTS.
		/// Without such a provider the result is always OBJECTS, whatever the argument. The stored
		/// type is returned, and it may differ from the argument if a type was already fixed.
		/// </summary>
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType setRequestedResultSetType(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType resultSetType, bool enforce)
		{
			bool force = enforce;
			if (this.requestedResultSetType == null || force)
			{
				if (this.getProviderQueryView() is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDirectResultSet)
				{
					if (resultSetType == dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.DEFAULT)
					{
						this.requestedResultSetType = RsResultSetManager.DEFAULT_TYPE;
						string stringValue = this.queryView.getProperties().getStringValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_RESULTSET_DEFAULT_OVERRIDE);
						bool hasValue = stringValue != null;
						if (hasValue)
						{
							hasValue = (java.lang.String.instancehelper_length(stringValue) > 0);
						}
						if (hasValue)
						{
							if (java.lang.String.instancehelper_equals("export", stringValue))
							{
								this.requestedResultSetType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.EXPORT;
							}
							else
							{
								if (java.lang.String.instancehelper_equals("base", stringValue))
								{
									this.requestedResultSetType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.CURSOR;
								}
							}
						}
					}
					else
					{
						this.requestedResultSetType = resultSetType;
					}
				}
				else
				{
					this.requestedResultSetType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.OBJECTS;
				}
			}
			return this.requestedResultSetType;
		}

		/// <summary>
		/// Throws for any stored type other than OBJECTS, CURSOR or EXPORT, including null. Null
		/// can only occur if setRequestedResultSetType never ran, and getResultSet always calls it
		/// first.
		/// </summary>
		protected internal virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType determineNewActiveResultSetType()
		{
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType requestedResultSetType = this.getRequestedResultSetType();
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType result;
			if (requestedResultSetType == dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.OBJECTS || requestedResultSetType == dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.CURSOR)
			{
				result = requestedResultSetType;
			}
			else
			{
				if (requestedResultSetType == dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.EXPORT)
				{
					// Example: EXPORT with an active row hierarchy fails the compatibility check
					// and falls back to OBJECTS.
					if (this.checkCursorResultSetCompatibility())
					{
						result = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.CURSOR;
					}
					else
					{
						result = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.OBJECTS;
					}
				}
				else
				{
					throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException(new java.lang.StringBuilder("Wrong requested type: ").append(requestedResultSetType).ToString()));
				}
			}
			return result;
		}

		/// <summary>
		/// Also has a side effect. When the thread has finished, the current result set is
		/// destroyed and replaced by the thread's, the query view is registered on the new one and
		/// the access is cleared. currentResultSetType and the validity flag are left as they were.
		/// </summary>
		public virtual bool isAsynchronResultSetAccessInProcess()
		{
			bool result;
			if (this.asynchronousResultSetAccess == null)
			{
				result = false;
			}
			else
			{
				if (this.asynchronousResultSetAccess.isAlive())
				{
					result = true;
				}
				else
				{
					if (this.resultSet != null)
					{
						this.resultSet.unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED, this.queryView);
						this.resultSet.destroy();
						this.resultSet = null;
					}
					this.resultSet = this.asynchronousResultSetAccess.getResultSet();
					this.resultSet.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED, this.queryView);
					this.asynchronousResultSetAccess = null;
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Profiling event by free text, used around the join with the background load; it is
		/// closed with endStatisticEvent.
		/// </summary>
		protected internal virtual dramevel.ip.bi.@base.application.statistic.IStatisticEvent startProfilingEvent(string eventText)
		{
			return this.queryView.getApplication().getStatisticManagerBase().startProfilingEvent(eventText);
		}

		protected internal virtual void endStatisticEvent(dramevel.ip.bi.@base.application.statistic.IStatisticEvent @event)
		{
			this.queryView.getApplication().getStatisticManagerBase().endEvent(@event);
		}

		/// <summary>
		/// Typed statistic event, used around result set creation; it is closed with
		/// endStatisticEvent.
		/// </summary>
		protected internal virtual dramevel.ip.bi.@base.application.statistic.IStatisticEvent startStatisticEvent(dramevel.ip.bi.@base.application.statistic.StatisticEventType eventType)
		{
			return this.queryView.getApplication().getStatisticManagerBase().startEvent(eventType);
		}

		protected internal virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView getProviderQueryView()
		{
			return this.queryView.getProviderObject();
		}

		/// <summary>
		/// Builds the OBJECTS kind of result set; subclasses can override it to supply another
		/// implementation.
		/// </summary>
		protected internal virtual IResultSetBaseInt createResultSet(IRsResultSetManagerBase manager, IQueryViewInternal queryView, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView pqv)
		{
			IResultSetBaseInt resultSetBaseInt = ResultSet.createResultset(manager, queryView, pqv);
			return resultSetBaseInt;
		}

		/// <summary>
		/// Only getResultSet calls this, after getData has succeeded.
		/// </summary>
		protected internal virtual void setValid()
		{
			this.resultSetValid = true;
			this.invalidationReason = null;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType getRequestedResultSetType()
		{
			return this.requestedResultSetType;
		}

		/// <summary>
		/// Returns false if data entry is enabled, if either axis has an active hierarchy or if
		/// consumer post-processing is needed. It also returns false if any drill operation has a
		/// null axis or an axis without symmetric drill mode and support. An empty drill list
		/// passes.
		/// </summary>
		private bool checkCursorResultSetCompatibility()
		{
			bool result;
			if (this.queryView.isDataEntryEnabled())
			{
				result = false;
			}
			else
			{
				if (this.queryView.getRowsAxis().isHierarchyActive())
				{
					result = false;
				}
				else
				{
					if (this.queryView.getColumnsAxis().isHierarchyActive())
					{
						result = false;
					}
					else
					{
						if (this.hasResultSetPostProcessing())
						{
							result = false;
						}
						else
						{
							dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvDrillOperationsInternal drillOperations = this.queryView.getDrillOperations();
							// The drill operations object must also be a java.util.List for these
							// casts to work.
							if (((java.util.List)drillOperations).size() > 0)
							{
								int compatible = 1;
								for (int i = 0; i < ((java.util.List)drillOperations).size(); i++)
								{
									dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation iQvDrillOperation = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation)((java.util.List)drillOperations).get(i);
									IQvAxisInternal iQvAxisInternal = (IQvAxisInternal)iQvDrillOperation.getAxisForDrillOperation();
									if (iQvAxisInternal == null || !iQvAxisInternal.hasSymmetricDrillMode() || !iQvAxisInternal.supportsSymmetricDrill())
									{
										compatible = 0;
										break;
									}
								}
								if (compatible == 0)
								{
									return false;
								}
							}
							result = true;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Reports whether the consumer must process the data after the provider delivers it.
		/// Example: zero suppression is active on the rows axis, but the provider does not support
		/// it there, so the result is true. The checks run in order and stop at the first hit.
		/// </summary>
		public virtual bool hasResultSetPostProcessing()
		{
			bool result;
			if (!this.queryView.getColumnsAxis().isZeroTupleSuppressionSupportedByProvider() && this.queryView.getColumnsAxis().getZeroTupleSuppressionMode().isActive())
			{
				result = true;
			}
			else
			{
				if (!this.queryView.getRowsAxis().isZeroTupleSuppressionSupportedByProvider() && this.queryView.getRowsAxis().getZeroTupleSuppressionMode().isActive())
				{
					result = true;
				}
				else
				{
					dramevel.ip.bi.@base.application.@base.IUnmodifiableList dataCells = this.queryView.getDataCells();
					java.util.Iterator iterator = dataCells.iterator();
					while (iterator.hasNext())
					{
						IQvDataCellInternal iQvDataCell = (IQvDataCellInternal)iterator.next();
						if (!iQvDataCell.supportsNativeListCalculation())
						{
							// Only cells without native list calculation count, and only if
							// cumulation, a detail calculation or a result calculation is set.
							if (iQvDataCell.isCumulated() || iQvDataCell.getDetailCalculation() != dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.NONE || iQvDataCell.getResultCalculation() != dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.NONE)
							{
								result = true;
								return result;
							}
						}
					}
					// Collects column characteristics first, then row characteristics, into one
					// list so a single loop covers both axes.
					java.util.ArrayList arrayList = new java.util.ArrayList();
					((java.util.List)arrayList).addAll(this.queryView.getColumnsAxis().getCharacteristics());
					((java.util.List)arrayList).addAll(this.queryView.getRowsAxis().getCharacteristics());
					java.util.Iterator iterator2 = ((java.util.List)arrayList).iterator();
					while (iterator2.hasNext())
					{
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iQvCharacteristic = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)iterator2.next();
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy iQvHierarchy = null;
						object sorting;
						// For a characteristic with an active hierarchy, the hierarchy's sorting
						// is checked in place of the characteristic's own.
						if (iQvCharacteristic.isHierarchyAssigned() && iQvCharacteristic.getHierarchy().isActive())
						{
							iQvHierarchy = iQvCharacteristic.getHierarchy();
							sorting = iQvHierarchy.getResultSetSorting();
						}
						else
						{
							sorting = iQvCharacteristic.getResultSetSorting();
						}
						if (sorting != null)
						{
							bool num = true;
							if (((IQvSortingInternal)sorting).isConsumerSortingRequired(num))
							{
								result = true;
								return result;
							}
						}
						// Leaf and level visibility are checked only for active hierarchies, and
						// only where the provider cannot apply them natively.
						if (iQvHierarchy != null)
						{
							if (!iQvHierarchy.areLeavesVisible() && !((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvHierarchyInternal)iQvHierarchy).supportsNativeLeafVisibility())
							{
								result = true;
								return result;
							}
							dramevel.ip.bi.@base.application.@base.IUnmodifiableList levels = iQvHierarchy.getLevels();
							java.util.Iterator iterator3 = levels.iterator();
							while (iterator3.hasNext())
							{
								dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.ILevel iLevel = (dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.ILevel)iterator3.next();
								if (!iLevel.isVisible() && !((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.ILevelInternal)iLevel).supportsNativeLevelVisibility())
								{
									result = true;
									return result;
								}
							}
						}
					}
					// This is the last check, reached only when none of the earlier rules matched.
					if (this.hasNonWindowingCompatibleExceptions())
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// A null exception list counts as having no incompatible exceptions; only active
		/// exceptions are considered.
		/// </summary>
		private bool hasNonWindowingCompatibleExceptions()
		{
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvExceptionList exceptions = this.queryView.getExceptions();
			if (exceptions != null)
			{
				// The list must also be a ModifiableList for this cast to work.
				java.util.Iterator iterator = ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)exceptions).iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException qvException = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException)iterator.next();
					if (qvException.isActive() && !qvException.isWindowingCompatible())
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Example: a property that is missing (read as 0) or negative gives 500000. The value is
		/// cached after the first call, so later property changes are not seen.
		/// </summary>
		public virtual int getResultSetSizeLimitMaximum()
		{
			if (this.resultSetSizeLimitMax == -1)
			{
				this.resultSetSizeLimitMax = this.queryView.getProperties().getIntegerValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_RESULT_SET_SIZE_LIMIT_MAX, 0);
				if (this.resultSetSizeLimitMax <= 0)
				{
					this.resultSetSizeLimitMax = 500000;
				}
			}
			return this.resultSetSizeLimitMax;
		}

		/// <summary>
		/// Without a result set, nothing is invalidated; the new limit takes effect when a result
		/// set is next built.
		/// </summary>
		private void notifySafetyBeltChanged()
		{
			if (this.resultSet != null)
			{
				this.setInvalid(IRsResultSetManagerBase.InvalidationReason.SAFETY_BELT_CHANGED);
				this.resultSet.notifyGenericStateChanged();
			}
		}

		public virtual int getResultSetSizeLimit()
		{
			return this.resultSetSizeLimit;
		}

		/// <summary>
		/// Example: with a maximum of 500000, a property value of 600000 or 0 gives 500000. The
		/// result is cached like the maximum.
		/// </summary>
		public virtual int getResultSetSizeLimitDefault()
		{
			if (this.resultSetSizeLimitDefault == -1)
			{
				this.resultSetSizeLimitDefault = this.queryView.getProperties().getIntegerValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_RESULT_SET_SIZE_LIMIT_DEFAULT, 0);
				if (this.resultSetSizeLimitDefault <= 0 || this.resultSetSizeLimitDefault > this.getResultSetSizeLimitMaximum())
				{
					this.resultSetSizeLimitDefault = this.getResultSetSizeLimitMaximum();
				}
			}
			return this.resultSetSizeLimitDefault;
		}

		/// <summary>
		/// These private notifiers dereference resultSet without checking it, so onEvent calls them
		/// only after it has returned early for a null result set.
		/// </summary>
		private void notifyDocumentsChange()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.DOCUMENTS_CHANGED);
			this.resultSet.notifyDocumentsChange();
		}

		private void notifyDataChanged()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.DATA_CHANGED);
			this.resultSet.notifyDataChanged();
		}

		private void notifyVariablesSubmit()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.VARIABLES_SUBMITTED);
			this.resultSet.notifyVariablesSubmit();
		}

		private void notifyZeroSuppression()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.ZERO_SUPPRESSION_CHANGED);
			this.resultSet.notifyZeroSuppression();
		}

		private void notifyPostProcessing()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.POST_PROCESSING);
			this.resultSet.notifyPostProcessing();
		}

		/// <summary>
		/// The state is marked invalid even when no result set is held.
		/// </summary>
		public virtual void notifyExceptionChange()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.EXCEPTION_CHANGED);
			if (this.resultSet != null)
			{
				this.resultSet.notifyExceptionChange();
			}
		}

		private void notifyGenericStateChanged()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.GENERIC);
			this.resultSet.notifyGenericStateChanged();
		}

		public virtual void notifyListCalculationChange()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.LIST_CALCULATION_CHANGED);
			if (this.resultSet != null)
			{
				this.resultSet.notifyListCalculationChange();
			}
		}

		/// <summary>
		/// Only a characteristic on the FREE axis counts as not changing the result set. Any other
		/// cause counts as changing it, including a null cause or a characteristic with no axis.
		/// </summary>
		private bool isCauseResultSetChanging(dramevel.ip.bi.@base.@event.IEventSource cause)
		{
			bool result;
			if (cause is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iQvCharacteristic = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)cause;
				if (iQvCharacteristic.getAxis() != null && iQvCharacteristic.getAxis().getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
				{
					result = false;
					return result;
				}
			}
			result = true;
			return result;
		}

		public virtual void notifyResultAggregationChange()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.RESULT_AGGREGATION_CHANGED);
			if (this.resultSet != null)
			{
				this.resultSet.notifyResultAggregationChange();
			}
		}

		private void setInvalid(IRsResultSetManagerBase.InvalidationReason reason)
		{
			this.resultSetValid = false;
			this.invalidationReason = reason;
		}

		/// <summary>
		/// Removes the STATE_CHANGED registration and destroys the held result set. A background
		/// thread is not joined; only its reference is dropped. The clipping list is left as it is.
		/// </summary>
		public virtual void destroy()
		{
			this.queryView.unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			if (this.resultSet != null)
			{
				this.resultSet.destroy();
				this.resultSet = null;
			}
			this.queryView = null;
			this.asynchronousResultSetAccess = null;
		}

		/// <summary>
		/// Replaces only the reference. The STATE_CHANGED registration made in the constructor
		/// stays on the query view that was passed in at construction.
		/// </summary>
		public virtual void setQueryView(IQueryViewInternal queryView)
		{
			this.queryView = queryView;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView()
		{
			return this.queryView;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSet(int columnFrom, int rowFrom, int columnTo, int rowTo)
		{
			return this.getResultSet();
		}

		/// <summary>
		/// A result set must already exist, or a programming-error exception is raised. After the
		/// refresh, notifyResultSetChanged marks the state invalid, so the next getResultSet calls
		/// getData again.
		/// </summary>
		public virtual void refreshData()
		{
			if (this.resultSet == null)
			{
				dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("No result set available."));
			}
			this.resultSet.refreshData();
			this.notifyResultSetChanged(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED);
		}

		/// <summary>
		/// Same precondition as refreshData: a result set must already have been loaded.
		/// </summary>
		public virtual bool supportsDataRefresh()
		{
			if (this.resultSet == null)
			{
				dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("No result set available."));
			}
			return this.resultSet.supportsDataRefresh();
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType setRequestedResultSetType(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType resultSetType)
		{
			return this.setRequestedResultSetType(resultSetType, false);
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType getActiveResultSetType()
		{
			return this.currentResultSetType;
		}

		/// <summary>
		/// Returns true when a background load is already running or has just been started. Returns
		/// false on a re-entrant call during preparation, when the held result set needs no
		/// provider access, when preparation is cancelled or when startThread returns null.
		/// </summary>
		public virtual bool getResultSetAsynchron()
		{
			bool result;
			if (this.inAsynchronousAccessPreparation)
			{
				result = false;
			}
			else
			{
				if (this.asynchronousResultSetAccess != null && this.asynchronousResultSetAccess.isAlive())
				{
					result = true;
				}
				else
				{
					this.queryView.initializeState();
					if (this.resultSet != null && !this.resultSet.requiresProviderAccess())
					{
						result = false;
					}
					else
					{
						this.inAsynchronousAccessPreparation = true;
						// A synchronous getResultSet during this call clears the flag, and the
						// check after it then abandons the background load.
						this.queryView.synchronizeServerState();
						if (!this.inAsynchronousAccessPreparation)
						{
							result = false;
						}
						else
						{
							// The background load always builds the OBJECTS kind, and the new
							// instance is passed as the thread's only constructor argument.
							IResultSetBaseInt resultSetBaseInt = ResultSet.createResultset(this, this.queryView, this.getProviderQueryView());
							this.asynchronousResultSetAccess = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.misc.AsynchronousResultSetAccess)this.queryView.getApplication().startThread(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.misc.AsynchronousResultSetAccess).TypeHandle), new object[]
							{
								resultSetBaseInt
							});
							// Reset before the null check, so a failed start still leaves a later
							// call free to try again.
							this.inAsynchronousAccessPreparation = false;
							if (this.asynchronousResultSetAccess != null)
							{
								result = true;
							}
							else
							{
								result = false;
							}
						}
					}
				}
			}
			return result;
		}

		public virtual bool isResultSetLoaded()
		{
			bool result;
			if (this.resultSet != null)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Reports false when nothing is loaded; otherwise the result set decides.
		/// </summary>
		public virtual bool hasInSyncResultSet()
		{
			bool result;
			if (this.resultSet == null)
			{
				result = false;
			}
			else
			{
				result = this.resultSet.isInSync();
			}
			return result;
		}

		public virtual bool supportsResultSetAxisExtent()
		{
			return this.queryView.supportsResultSetAxisExtent();
		}

		public virtual java.util.Map getResultSetAxesExtent()
		{
			return this.queryView.getResultSetAxesExtent();
		}

		/// <summary>
		/// Assigning the value already held does nothing. Example: with a maximum of 500000, -7 is
		/// stored as -1 and 700000 as 500000. Each accepted change then passes through
		/// notifySafetyBeltChanged.
		/// </summary>
		public virtual void setResultSetSizeLimit(int limit)
		{
			if (limit != this.resultSetSizeLimit)
			{
				this.resultSetSizeLimit = limit;
				if (this.resultSetSizeLimit < 0)
				{
					this.resultSetSizeLimit = -1;
				}
				if (this.resultSetSizeLimit > this.getResultSetSizeLimitMaximum())
				{
					this.resultSetSizeLimit = this.getResultSetSizeLimitMaximum();
				}
				this.notifySafetyBeltChanged();
			}
		}

		/// <summary>
		/// Example: a stored 0 with no default property resolves to 500000, -1 resolves to the
		/// maximum, and positive values pass through unchanged.
		/// </summary>
		public virtual int getResultSetSizeLimitResolved()
		{
			int limit = this.getResultSetSizeLimit();
			if (limit == 0)
			{
				limit = this.getResultSetSizeLimitDefault();
			}
			else
			{
				if (limit == -1)
				{
					limit = this.getResultSetSizeLimitMaximum();
				}
			}
			return limit;
		}

		/// <summary>
		/// Decisions use the root cause's type and source object, and the first matching branch
		/// wins. Variable changes, custom parameter changes, hierarchy due date changes, new data
		/// and member access mode changes are ignored without invalidating anything.
		/// </summary>
		public virtual void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			dramevel.ip.bi.@base.@event.IEvent rootCauseNotNull = @event.getRootCauseNotNull();
			dramevel.ip.bi.@base.@event.EventType type = rootCauseNotNull.getType();
			object sourceObject = rootCauseNotNull.getSourceObject();
			// Drops RESULT_SET_CHANGED events that notifyResultSetChanged causes on its own
			// forwarding path.
			if (type.isDescendant(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.RESULT_SET_CHANGED) && this.insideResultSetChangedEvent)
			{
				return;
			}
			// With no result set held, every event only invalidates the state and is announced
			// through the query view.
			if (this.resultSet == null)
			{
				this.notifyResultSetChanged(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.RESULT_SET_CHANGED);
				return;
			}
			if (type.isDescendant(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.DOCUMENTS_CHANGED))
			{
				this.notifyDocumentsChange();
			}
			else if (type.isDescendant(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.DOCUMENTS_APPLICATION_CHANGED))
			{
				this.notifyDataChanged();
			}
			else if (type == dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLES_SUBMITTED)
			{
				this.notifyVariablesSubmit();
			}
			else if (!type.isDescendant(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_CHANGE) && type != dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.CUSTOM_PARAMETERS_CHANGED && type != dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.HIERARCHY_DUE_DATE_CHANGED)
			{
				if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_ZERO_SUPPRESSION)
				{
					this.notifyZeroSuppression();
				}
				else if (type.isDescendant(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_POST_PROCESSING))
				{
					this.notifyPostProcessing();
				}
				else if (!type.isDescendant(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_NEW_DATA))
				{
					if (type.isDescendant(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.DATA_CHANGED))
					{
						this.notifyDataChanged();
					}
					else if (type != dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.MEMBER_ACCESS_MODE_CHANGED)
					{
						if (type.isDescendant(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException.EVENT_GENERIC_EXCEPTION))
						{
							this.notifyExceptionChange();
						}
						else if (type.isDescendant(QvDataCell.EVENT_FORMAT_CHANGED))
						{
							this.notifyGenericStateChanged();
						}
						else if (sourceObject is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvExceptionList)
						{
							this.notifyExceptionChange();
						}
						else if (sourceObject is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell)
						{
							// For events from data cells, exception aggregation or native list
							// calculation gives a generic change; otherwise list calculation is
							// recomputed.
							if (type == QvDataCell.EVENT_SET_EXCEPTION_AGGREGATION)
							{
								this.notifyGenericStateChanged();
							}
							else if (this.queryView.supportsNativeListCalculation())
							{
								this.notifyGenericStateChanged();
							}
							else
							{
								this.notifyListCalculationChange();
							}
						}
						else if (sourceObject is dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase)
						{
							dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase iRequestedObjectsBase = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase)sourceObject;
							// This check looks at the direct cause of the event, not the root
							// cause, to find the changed object.
							if (!this.isCauseResultSetChanging(@event.getCause().getSource()))
							{
								return;
							}
							if (iRequestedObjectsBase.isResultSetChanging())
							{
								// Result aggregation changes have their own notifier; other
								// changes to requested objects are treated as generic.
								if (@event.getCause().getType().isDescendant(QvCharacteristic.EVENT_RESULT_AGGREGATIONS_CHANGED))
								{
									this.notifyResultAggregationChange();
								}
								else
								{
									this.notifyGenericStateChanged();
								}
							}
						}
						else if (sourceObject is dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IRequestedAttributesBase)
						{
							dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IRequestedAttributesBase iRequestedAttributesBase = (dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IRequestedAttributesBase)sourceObject;
							if (!this.isCauseResultSetChanging(@event.getCause().getSource()))
							{
								return;
							}
							if (iRequestedAttributesBase.isResultSetChanging())
							{
								this.notifyGenericStateChanged();
							}
						}
						else if (type != dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.CLIPPING_CHANGED || this.resultSet.supportsClipping())
						{
							this.notifyGenericStateChanged();
						}
					}
				}
			}
		}

		/// <summary>
		/// Passes the event straight to the result set, if one is held; validity is left unchanged.
		/// </summary>
		public virtual void notifyResultSetChangedEvent(dramevel.ip.bi.@base.@event.IEvent raisedEvent)
		{
			if (this.resultSet != null)
			{
				this.resultSet.onEvent(raisedEvent);
			}
		}

		public virtual void notifyNumberFormatterChange()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.NUMBER_FORMATTER_CHANGED);
			if (this.resultSet != null)
			{
				this.resultSet.updateNumberFormatter();
			}
		}

		public virtual void notifyExceptionChange(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException exception)
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.EXCEPTION_CHANGED);
			if (this.resultSet != null)
			{
				this.resultSet.notifyExceptionChange(exception);
			}
		}

		/// <summary>
		/// Invalidates with reason DESTROY and drops the result set, so the next getResultSet
		/// builds a new one.
		/// </summary>
		public virtual void notifyResultSetDestroy()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.DESTROY);
			if (this.resultSet != null)
			{
				this.resultSet.destroy();
				this.resultSet = null;
			}
		}

		public virtual void notifyPredefinedMembersListChange()
		{
			this.setInvalid(IRsResultSetManagerBase.InvalidationReason.PREDEFINED_MEMBER_LIST_CHANGED);
			if (this.resultSet != null)
			{
				this.resultSet.notifyPredefinedMembersListChange();
			}
		}

		public virtual IRsResultSetManagerBase.InvalidationReason getInvalidationReason()
		{
			return this.invalidationReason;
		}

		/// <summary>
		/// The new window is not yet attached; it takes effect only after addClipping.
		/// </summary>
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow createClipping()
		{
			return new RsClippingWindow();
		}

		/// <summary>
		/// Adds the window, registers it with this manager, then invalidates the state and
		/// announces CLIPPING_CHANGED.
		/// </summary>
		public virtual void addClipping(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow clipping)
		{
			this.clippings.add(clipping);
			((RsClippingWindow)clipping).register(this);
			this.setClippingOutOfSync();
		}

		/// <summary>
		/// Unlike addClipping, this leaves the validity state and the listeners untouched.
		/// </summary>
		public virtual void removeClipping(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow clipping)
		{
			this.clippings.remove(clipping);
			((RsClippingWindow)clipping).unregister();
		}

		/// <summary>
		/// Index rules follow java.util.List.get, so an index outside 0 to getClippingCount()-1
		/// throws.
		/// </summary>
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow getClipping(int index)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow)this.clippings.get(index);
		}

		public virtual int getClippingCount()
		{
			return this.clippings.size();
		}

		public virtual dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return this.queryView.getSessionAnchor();
		}

		/// <summary>
		/// These explicit interface members delegate to the public overloads with the same
		/// arguments.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple.getResultSet()
		{
			return this.getResultSet();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple.getResultSet(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType type)
		{
			return this.getResultSet(type);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple.getResultSet(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType type, bool enforce)
		{
			return this.getResultSet(type, enforce);
		}
	}
}
