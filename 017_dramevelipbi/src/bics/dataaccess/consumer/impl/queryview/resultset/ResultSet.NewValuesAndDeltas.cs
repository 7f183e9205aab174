/*
 * Validates and submits data-entry values, resolves the linked documents, reads drill details and
 * checks delta results against the size limit, and copies provider data cells into the local data
 * cells. In checkNewValues the row and column axes are checked first, then the changed cells
 * through checkNewValuesDataCells. Only if all of them pass are the cells' provider objects handed
 * to the provider result set, after which the new-data flag is cleared and listeners are notified.
 * Several members share mutable state: documents is filled lazily, resultSetSize grows with each
 * checked delta, and resultSetState records the last problem state.
 */
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.impl;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using java;
using java.io;
using java.lang;
using java.util;
using ikvm.runtime;
using LineNumberTable = IKVM.Attributes.LineNumberTableAttribute;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset
{
	public partial class ResultSet : EventSource, IResultSetBaseInt, IResultSetBase, IResultSet, IStateSerializer, IStateDomReader, IStateDomWriter, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, IRsAlertContext, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, IEventListener, ISessionBoundObject, IEventSourceBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase, IResultSetDeltaUpdate
	{
		[LineNumberTable(new byte[] { 166, 46, 107, 162, 139, 140, 102, 159, 42, 102, 127, 6, 162, 107, 127, 1, 127, 9, 103, 111, 168 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList getDocuments()
		{
			// When every selection for one characteristic is invalid, no documents are returned
			// and the documents cache is left untouched.
			if (allSelectionsForOneCharacteristicAreInvalid)
			{
				return null;
			}
			// The documents are fetched at most once while the fetch succeeds; a null result
			// leaves the cache empty, so the next call tries again.
			if (documents == null)
			{
				try
				{
					dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentsSelectionService documentsSelectionService = queryView.getDocumentsSelectionService();
					if (documentsSelectionService != null)
					{
						documents = documentsSelectionService.getQueryViewDocuments(queryView);
					}
				}
				catch (dramevel.ip.bi.km.@base.BIKmBaseException e)
				{
					// A document service failure becomes an error message on the query view's
					// message manager instead of being thrown, and the cache stays null.
					queryView.getMessageManagerBase().addExceptionMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof(IObjectProviderAccess).TypeHandle), "DocumentServiceError", e);
					return null;
				}
			}
			if (documents == null)
			{
				// The manager service is obtained as a shareable service from the application's
				// service manager, using a description built from the application's session
				// anchor.
				dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationManagerServiceDescription iDocumentApplicationManagerServiceDescription = (dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationManagerServiceDescription)dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationManagerService.SERVICE_TYPE.createServiceDescription(((ISessionBoundObject)queryView.getApplication()).getSessionAnchor());
				dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationManagerService iDocumentApplicationManagerService = (dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationManagerService)queryView.getApplication().getServiceManager().getShareableService(iDocumentApplicationManagerServiceDescription, queryView.getApplication());
				if (iDocumentApplicationManagerService != null)
				{
					_ = iDocumentApplicationManagerService.getAssignedDocumentApplication(getQueryView()).hasDocuments();
				}
			}
			return documents;
		}

		[LineNumberTable(new byte[] { 166, 155, 98, 112, 108, 135 })]
		private bool isBackendValueLockingActive()
		{
			bool active = false;
			// Providers that don't implement the locking support interface count as having locking
			// inactive.
			if (providerQueryView is IProviderQueryViewBackendValueLockingSupport)
			{
				IProviderQueryViewBackendValueLockingSupport iProviderQueryViewBackendValueLockingSupport = (IProviderQueryViewBackendValueLockingSupport)providerQueryView;
				active = iProviderQueryViewBackendValueLockingSupport.isBackendValueLockingActive();
			}
			return active;
		}

		public virtual bool hasChangedLockState()
		{
			return changedLockState;
		}

		public virtual bool hasNewValues()
		{
			return resultSetNewData;
		}

		[LineNumberTable(2019)]
		public virtual Set getChangedDataCells()
		{
			return dataCells.getChangedDataCells();
		}

		/// <summary>
		/// Only cells that are data-entry enabled and hold a new value are checked. With noMessages
		/// set, the first error returns false at once. Otherwise the invalid-value messages of
		/// every cell are collected and the loop goes on, so the user sees all problems together.
		/// An empty changed set returns true.
		/// </summary>
		[LineNumberTable(new byte[] { 157, 162, 131, 98, 167, 101, 140, 118, 107, 102, 104, 104, 101, 162, 226, 69, 141, 115, 162, 141, 115, 162, 108, 226, 34, 235, 99 })]
		private bool checkNewValuesDataCells(bool noMessages, Set changedDataCells, dramevel.ip.bi.@base.application.message.IMessageProducer messageManager)
		{
			bool hasErrors = false;
			Iterator it = changedDataCells.iterator();
			while (it.hasNext())
			{
				IRsDataCellInternal iRsDataCellInternal = (IRsDataCellInternal)it.next();
				if (iRsDataCellInternal.isDataEntryEnabled() && iRsDataCellInternal.hasNewValue())
				{
					if (iRsDataCellInternal.hasInvalidValue())
					{
						if (noMessages)
						{
							return false;
						}
						List invalidValueMessages = iRsDataCellInternal.getInvalidValueMessages();
						messageManager.addAllMessages(invalidValueMessages);
						hasErrors = true;
					}
					// A row or column tuple that exists but is empty counts as an error without
					// any message; a null tuple is not checked.
					RsAxisTupleBase axisTuple = iRsDataCellInternal.getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS);
					if (axisTuple != null && axisTuple.isEmpty())
					{
						hasErrors = true;
					}
					axisTuple = iRsDataCellInternal.getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS);
					if (axisTuple != null && axisTuple.isEmpty())
					{
						hasErrors = true;
					}
					// hasErrors never resets inside the loop, so once any cell has failed, this
					// returns false at the next checked cell when noMessages is set.
					if (hasErrors && noMessages)
					{
						return false;
					}
				}
			}
			return !hasErrors;
		}

		[LineNumberTable(2024)]
		public virtual Set getDataEntryNewDataCells()
		{
			return dataCells.getDataEntryNewDataCells();
		}

		/// <summary>
		/// Returns true and does nothing when there are no new values and no lock change to submit.
		/// Example: noMessages is false, the rows axis is invalid and one cell is invalid. Both
		/// message lists are added, the provider is never called, and the result is false.
		/// </summary>
		[LineNumberTable(new byte[] { 157, 221, 131, 98, 126, 113, 140, 127, 1, 102, 109, 168, 162, 108, 162, 127, 1, 102, 141, 168, 162, 108, 194, 104, 153, 102, 110, 169, 101, 174, 120, 239, 59, 233, 73, 159, 0, 134, 102, 139, 133, 102, 135, 240, 69 })]
		public virtual bool checkNewValues(bool noMessages)
		{
			bool hasErrors = false;
			// A changed lock state only counts while backend value locking is active on the
			// provider query view.
			bool lockStateChanged = isBackendValueLockingActive() && hasChangedLockState();
			if (hasNewValues() || lockStateChanged)
			{
				dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManagerBase = queryView.getMessageManagerBase();
				// Axis-level input is checked before the cells, so axis messages come before cell
				// messages.
				if (getRowsAxis().isDataEntryEnabled() && getRowsAxis().hasInvalidValue())
				{
					if (noMessages)
					{
						return false;
					}
					List invalidValueMessages = getRowsAxis().getInvalidValueMessages();
					messageManagerBase.addAllMessages(invalidValueMessages);
					hasErrors = true;
				}
				if (getColumnsAxis().isDataEntryEnabled() && getColumnsAxis().hasInvalidValue())
				{
					if (noMessages)
					{
						return false;
					}
					List invalidValueMessages = getColumnsAxis().getInvalidValueMessages();
					messageManagerBase.addAllMessages(invalidValueMessages);
					hasErrors = true;
				}
				Set changedDataCells = getChangedDataCells();
				// The |= keeps axis errors found above from being cleared by a clean cell check.
				hasErrors |= !checkNewValuesDataCells(noMessages, changedDataCells, messageManagerBase);
				if (!hasErrors)
				{
					// Only the provider objects of enabled cells with new values are sent; the set
					// is sized to the changed cells as an upper bound.
					HashSet hashSet = new HashSet(changedDataCells.size());
					Iterator it = changedDataCells.iterator();
					while (it.hasNext())
					{
						IRsDataCellInternal iRsDataCellInternal = (IRsDataCellInternal)it.next();
						if (iRsDataCellInternal.isDataEntryEnabled() && iRsDataCellInternal.hasNewValue())
						{
							((Set)hashSet).add(iRsDataCellInternal.getProviderObject());
						}
					}
					// This cast requires the provider result set to support data entry; a false
					// return from setNewValues counts as failure.
					hasErrors = !((IProviderResultSetDataEntrySupport)providerResultSet).setNewValues(hashSet);
					if (hasErrors)
					{
						if (!noMessages)
						{
							// The cell checks run again after the provider call, so that messages
							// for the cells' current state are added; their return value is
							// ignored here.
							checkNewValuesDataCells(noMessages, changedDataCells, messageManagerBase);
						}
					}
					else
					{
						// On success the result set is marked out of sync and the new-data flag is
						// cleared, so a second call is a no-op unless the lock state changed. Then
						// RESULT_SET_CHANGED is sent through the manager.
						setOutOfSync();
						resultSetNewData = false;
						manager.notifyResultSetChanged(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED);
					}
				}
			}
			return !hasErrors;
		}

		[LineNumberTable(new byte[] { 167, 132, 118, 108 })]
		private void writeStateIntoDom(IDomWriter domStateWriter, long providerResultSetVersion, IRsAxisTupleElement rowsParentTuple, IRsAxisTupleElement columnsParentTuple)
		{
			// A fresh serializer is made from the factory for the session on each call, and all
			// the writing is delegated to it.
			IStateDomSerializer iStateDomSerializer = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
			iStateDomSerializer.serializeResultSet(this, domStateWriter, providerResultSetVersion, rowsParentTuple, columnsParentTuple);
		}

		public virtual bool supportsDeltaOperations()
		{
			// readResultSetDetails dereferences providerDrillOperationSupport, so callers need
			// this to return true first.
			if (allSelectionsForOneCharacteristicAreInvalid)
			{
				return false;
			}
			if (providerDrillOperationSupport == null)
			{
				return false;
			}
			return true;
		}

		[LineNumberTable(new byte[] { 169, 100, 112, 107, 183, 167, 107, 183 })]
		internal virtual RsAxisDetailsAccess getOrthogonalAxisDetailsAccess(IQvAxisInternal forAxis)
		{
			// Returns the details access of the other axis: any axis other than COLUMNS gets the
			// columns access, and COLUMNS gets the rows access. Each is created on first use and
			// then reused. The check compares references.
			if (forAxis.getAxisName() != dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
			{
				if (axisDetailsAccessColumns == null)
				{
					axisDetailsAccessColumns = new RsAxisDetailsAccess(this, queryView.getColumnsAxis());
				}
				return axisDetailsAccessColumns;
			}
			if (axisDetailsAccessRows == null)
			{
				axisDetailsAccessRows = new RsAxisDetailsAccess(this, queryView.getRowsAxis());
			}
			return axisDetailsAccessRows;
		}

		[LineNumberTable(new byte[] { 157, 70, 131, 108, 114, 178, 114, 140, 101, 50, 232, 69, 114, 140, 101, 50, 232, 69 })]
		private IProviderResultSet readResultSetDetails(bool isAxisSortingApplied, RsAxisCharacteristicsDetails rowsDetails, RsAxisCharacteristicsDetails colsDetails)
		{
			IProviderRsDetailAccess iProviderRsDetailAccess = providerDrillOperationSupport.createDetailAccess();
			// Sorting on the rows-details axis follows the flag, while the columns-details axis is
			// always read unsorted.
			iProviderRsDetailAccess.setApplySorting(rowsDetails.axis.getAxisName(), isAxisSortingApplied);
			iProviderRsDetailAccess.setApplySorting(colsDetails.axis.getAxisName(), false);
			// The contexts are appended to the list returned by getAxisDetails, and that same
			// access object is then passed to getDetails. Elements of any other type fail the
			// cast.
			List axisDetails = iProviderRsDetailAccess.getAxisDetails(rowsDetails.axis.getAxisName());
			Iterator it = rowsDetails.details.iterator();
			while (it.hasNext())
			{
				axisDetails.add((IProviderRsDetailAccessCharacteristicContext)it.next());
			}
			axisDetails = iProviderRsDetailAccess.getAxisDetails(colsDetails.axis.getAxisName());
			it = colsDetails.details.iterator();
			while (it.hasNext())
			{
				axisDetails.add((IProviderRsDetailAccessCharacteristicContext)it.next());
			}
			return providerDrillOperationSupport.getDetails(iProviderRsDetailAccess);
		}

		[LineNumberTable(new byte[] { 170, 178, 98, 107, 237, 69, 113, 204, 174, 159, 7, 112, 107, 108, 108, 140, 162, 144, 112, 139, 194 })]
		private bool checkResultSetDelta(IProviderResultSet providerResultSet)
		{
			// Without limit support, every delta passes and the provider state is not looked at.
			if (providerResultSetLimitSupport != null)
			{
				// When the provider reports a size of 0 and can count its data cells, that count
				// is used instead.
				int num = providerResultSetLimitSupport.getResultSetSize(providerResultSet);
				if (num == 0 && providerResultSet is IProviderRsSizeSupport)
				{
					num = ((IProviderRsSizeSupport)providerResultSet).getNumberOfDataCells();
				}
				// resultSetSize adds up over successive deltas. Example: 100 already counted, the
				// delta reports 0 but has 30 data cells, total 130. With a limit of 120 the state
				// becomes SIZE_LIMIT_EXCEEDED and false is returned.
				resultSetSize = num + resultSetSize;
				if ((object)providerResultSet.getState() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED || resultSetSize > providerResultSetLimitSupport.getResultSetSizeLimit())
				{
					// Axes and cells are refreshed only on the switch into the exceeded state;
					// later exceeded deltas just return false.
					if ((object)resultSetState != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED)
					{
						resultSetState = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED;
						rowsAxis.refreshData(providerResultSet);
						columnAxis.refreshData(providerResultSet);
						dataCells.refreshData(providerResultSet);
					}
					return false;
				}
				if ((object)providerResultSet.getState() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS)
				{
					if ((object)resultSetState != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS)
					{
						resultSetState = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS;
					}
					return false;
				}
			}
			return true;
		}

		[LineNumberTable(new byte[]
		{
	168, 208, 144, 136, 102, 102, 104, 200, 107, 123, 141, 101, 110, 16, 233, 61,
	233, 72, 101, 123, 141, 101, 110, 16, 233, 61, 233, 74, 144, 107, 236, 69,
	131, 113, 99, 101, 103, 179, 127, 12, 104, 110, 195, 131, 113, 99, 101, 184,
	127, 12, 104, 110, 195, 131, 107, 104, 255, 160, 78, 70, 127, 13, 127, 21,
	127, 13, 127, 21, 103, 110, 101, 140, 255, 72, 57, 15, 239, 79
		})]
		private void fillProviderDataCells(IProviderResultSet providerResultSet, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis fillDataCellsAxis, List tuples)
		{
			// With no authorization, one shared no-authority cell is placed at every pairing of
			// the provider's tuples on the filled axis with every existing tuple of the other
			// axis. Nothing is placed when the provider has no such axis.
			if ((object)providerResultSet.getState() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.USER_NOT_AUTHORIZED)
			{
				IProviderRsAxis iProviderRsAxis = providerResultSet.getAxis(fillDataCellsAxis);
				if (iProviderRsAxis != null)
				{
					ProviderRsDataCellNoAuthority value = new ProviderRsDataCellNoAuthority();
					IRsAxisCommon axis = getAxis(fillDataCellsAxis);
					List tuplesFromProviderTuples = axis.getTuplesFromProviderTuples(iProviderRsAxis);
					Iterator it;
					if ((object)fillDataCellsAxis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
					{
						it = tuplesFromProviderTuples.iterator();
						while (it.hasNext())
						{
							RsAxisTupleBase rowTuple = (RsAxisTupleBase)it.next();
							Iterator it2 = getColumnsAxis().getTuplesIterator();
							while (it2.hasNext())
							{
								RsAxisTupleBase colTuple = (RsAxisTupleBase)it2.next();
								// setProviderDataCell takes the column tuple first and the row
								// tuple second, here and below.
								dataCells.setProviderDataCell(colTuple, rowTuple, value);
							}
						}
						return;
					}
					it = tuplesFromProviderTuples.iterator();
					while (it.hasNext())
					{
						RsAxisTupleBase colTuple2 = (RsAxisTupleBase)it.next();
						Iterator it3 = getRowsAxis().getTuplesIterator();
						while (it3.hasNext())
						{
							RsAxisTupleBase rowTuple2 = (RsAxisTupleBase)it3.next();
							dataCells.setProviderDataCell(colTuple2, rowTuple2, value);
						}
					}
				}
				return;
			}
			// A provider result without data cells leaves the local cells unchanged.
			if (!providerResultSet.containsDataCells())
			{
				return;
			}
			// When this result set holds no data cells yet, the null cells are completed first so
			// the assignments below have slots to fill.
			if (!containsDataCells())
			{
				dataCells.completeNullCells(true);
			}
			bool rowsPlaceholder = false;
			List rowTuples;
			// The passed tuples replace only the filled axis. Example: ROWS with a tuple list uses
			// that list for rows, while the columns are still derived from the provider's columns
			// axis.
			if ((object)fillDataCellsAxis != dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS || tuples == null)
			{
				IRsAxisCommon rowsAxisCommon = getRowsAxis();
				rowTuples = rowsAxisCommon.getTuplesFromProviderTuples(providerResultSet.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS));
			}
			else
			{
				rowTuples = tuples;
			}
			// An axis with no tuples and no characteristics gets a single null placeholder, so the
			// loops still run once. Example: no row characteristics and 3 column tuples give 3
			// cells with a null row tuple.
			if (rowTuples.size() == 0 && ((List)queryView.getRowsAxis().getCharacteristics()).size() == 0)
			{
				rowTuples = new ArrayList(1);
				rowTuples.add(null);
				rowsPlaceholder = true;
			}
			bool columnsPlaceholder = false;
			List columnTuples;
			if ((object)fillDataCellsAxis != dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS || tuples == null)
			{
				IRsAxisCommon columnsAxisCommon = getColumnsAxis();
				columnTuples = columnsAxisCommon.getTuplesFromProviderTuples(providerResultSet.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS));
			}
			else
			{
				columnTuples = tuples;
			}
			if (columnTuples.size() == 0 && ((List)queryView.getColumnsAxis().getCharacteristics()).size() == 0)
			{
				columnTuples = new ArrayList(1);
				columnTuples.add(null);
				columnsPlaceholder = true;
			}
			Iterator iterator = null;
			if (providerResultSet is IProviderRsIteratorForDataCellsSupport)
			{
				IProviderRsIteratorForDataCellsSupport iProviderRsIteratorForDataCellsSupport = (IProviderRsIteratorForDataCellsSupport)providerResultSet;
				// The range runs from (0,0) to the last column and last row index, or 0 for an
				// empty list. The loops below take rows outer and columns inner, so cells are
				// drawn from the iterator in that order.
				iterator = iProviderRsIteratorForDataCellsSupport.getDataCellRangeIterator(0, 0, (columnTuples.size() != 0) ? (columnTuples.size() - 1) : 0, (rowTuples.size() != 0) ? (rowTuples.size() - 1) : 0);
			}
			int i = 0;
			for (int size = rowTuples.size(); i < size; i++)
			{
				// Null tuples that are not placeholders are skipped but keep their index. So
				// getDataCell still addresses provider positions, while the range iterator is not
				// advanced for them.
				if (rowsPlaceholder || rowTuples.get(i) != null)
				{
					int j = 0;
					for (int size2 = columnTuples.size(); j < size2; j++)
					{
						if (columnsPlaceholder || columnTuples.get(j) != null)
						{
							IProviderRsDataCell dataCell;
							if (iterator != null)
							{
								dataCell = (IProviderRsDataCell)iterator.next();
							}
							else
							{
								// Without range iteration, each cell is fetched by column index j
								// and then row index i.
								dataCell = providerResultSet.getDataCell(j, i);
							}
							dataCells.setProviderDataCell((RsAxisTupleBase)columnTuples.get(j), (RsAxisTupleBase)rowTuples.get(i), dataCell);
						}
					}
				}
			}
		}
	}
}
