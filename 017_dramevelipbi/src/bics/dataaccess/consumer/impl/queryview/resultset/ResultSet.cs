/*
 * Wraps a provider result set for the consumer side. It fetches data on demand, tracks sync and
 * state flags, and exposes axes, data cells, formatters and alert thresholds. A getData call runs
 * getData_internal, which reloads from the provider only while both resultSetIsInSync and
 * resultSetChangeOnlyNewData are false. That reload submits provider variables or waits for them,
 * then runs setup. Every call then applies post-processing and sorting, and writes validation data
 * when it is active. setOutOfSync clears both flags so the next getData reloads. While
 * allSelectionsForOneCharacteristicAreInvalid is set, the state, axis and cell accessors return
 * empty or no-data results instead of the stored ones.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset {
    public partial class ResultSet : dramevel.ip.bi.@base.@event.EventSource, IResultSetBaseInt, IResultSetBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSetDeltaUpdate {
        // Calling it runs the static initialization of the class first.
        public static void iaa()
        {
        }

        private static java.util.List emptyUnmodifiableThresholdList;
        private IResultSetBaseInt.DataCellRoundingMode dataCellRoundingMode;
        private IResultSetBaseInt.ListCalculationCompatibilityMode listCalculationCompatibilityMode;
        private IRsResultSetManagerBase manager;
        private dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase statisticsManager;
        private IQueryViewInternal queryView;
        private dramevel.ip.bi.@base.service.formatter.INumberFormatterBase numberFormatter;
        private dramevel.ip.bi.@base.service.formatter.ICalendarDayFormatter calendarDayFormatter;
        private dramevel.ip.bi.@base.service.formatter.ITimeSpanFormatter timeSpanFormatter;
        private dramevel.ip.bi.@base.service.formatter.IDateTimeFormatter dateTimeFormat;
        private dramevel.ip.bi.@base.service.formatter.IBooleanFormatter booleanFormatter;
        public dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView providerQueryView;
        private dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetSizeLimitSupport providerResultSetLimitSupport;
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy.RsAxis rowsAxis;
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy.RsAxis columnAxis;
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormatter dataCellFormatter;
        private dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet providerResultSet;
        private dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDrillOperationSupport providerDrillOperationSupport;
        /// <summary>
        /// Set to true by getData_internal after a provider fetch and cleared only by setOutOfSync.
        /// A reload happens only while this flag and resultSetChangeOnlyNewData are both false.
        /// </summary>
        private bool resultSetIsInSync;
        private dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor providerVariableRequestor;
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellsInternal dataCells;
        private bool resultSetChangeOnlyNewData;
        /// <summary>
        /// Recomputed from the query view's validation at the start of each reload. While it is
        /// true, getState, the axis getters and the cell getters ignore the stored axes and cells.
        /// </summary>
        private bool allSelectionsForOneCharacteristicAreInvalid;
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisDetailsAccess axisDetailsAccessColumns;
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisDetailsAccess axisDetailsAccessRows;
        /// <summary>
        /// Holds the threshold with the highest alert level seen so far. While only one distinct
        /// threshold has been set, this field alone holds it and alertThresholds stays null.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold maxAlertThreshold;
        private java.util.List alertThresholds;
        private java.util.List unmodifiableAlertThreshold;
        /// <summary>
        /// Product of the row and column axis sizes, or the size of the one non-empty axis. Written
        /// by checkResultSetSize and used as a statistics counter after setup.
        /// </summary>
        private int resultSetSize;
        /// <summary>
        /// Null means no blocking state. A reload sets it to UNSUBMITTED_VARIABLES when it must
        /// wait for input, and checkResultSetSize sets SIZE_LIMIT_EXCEEDED.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State resultSetState;
        private java.util.Date lastDataRefresh;
        private bool resultSetNewData;
        private bool exceptionChanged;
        private bool alertLevelsSet;
        private bool listCalculationChanged;
        private bool listCalculationValuesSet;
        private bool resultAggregationChanged;
        private bool resultAggregationSet;
        private dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList documents;
        private bool noDeltaLoadSupported;
        private bool changedLockState;
        private bool resortTuples;
        private java.util.Map queryResultReferenceData;
        private bool predefinedMemberListChanged;
        /// <summary>
        /// Empty axis views created lazily by the axis getters while all selections are invalid.
        /// Once built, each is kept and reused.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric emptyColumns;
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric emptyRows;
        private dramevel.ip.bi.@base.service.xml.StateSerializerHelper serializerHelper;
        /// <summary>
        /// Cleared by getData_internal after every provider fetch, so post-processing is marked out
        /// of date for the newly fetched data.
        /// </summary>
        private bool postProcessingInSync;

        public virtual IQueryViewInternal getQueryView() {
            return queryView;
        }

        /// <summary>
        /// Reports NO_DATA_AVAILABLE whenever all selections for a characteristic are invalid,
        /// regardless of the stored resultSetState.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State getState() {
            if (allSelectionsForOneCharacteristicAreInvalid) {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE;
            }
            return resultSetState;
        }

        /// <summary>
        /// Chooses between a cached empty axis, built on first need from the query view's columns
        /// axis, and the live columns axis, depending on the invalid-selection flag.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon getColumnsAxis() {
            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric rsAxisGeneric;
            if (allSelectionsForOneCharacteristicAreInvalid) {
                if (emptyColumns == null) {
                    emptyColumns = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisEmpty(this, queryView.getColumnsAxis());
                }
                rsAxisGeneric = emptyColumns;
            } else {
                rsAxisGeneric = columnAxis;
            }
            return rsAxisGeneric;
        }

        /// <summary>
        /// Mirrors getColumnsAxis for rows. The empty rows view is built from the query view's rows
        /// axis and then reused on later calls.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon getRowsAxis() {
            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric rsAxisGeneric;
            if (allSelectionsForOneCharacteristicAreInvalid) {
                if (emptyRows == null) {
                    emptyRows = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisEmpty(this, queryView.getRowsAxis());
                }
                rsAxisGeneric = emptyRows;
            } else {
                rsAxisGeneric = rowsAxis;
            }
            return rsAxisGeneric;
        }

        /// <summary>
        /// Only COLUMNS and ROWS are mapped to an axis. Any other Axis value yields null.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis) {
            if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS) {
                return getColumnsAxis();
            } else {
                if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS) {
                    return getRowsAxis();
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Caches one details accessor per axis name. COLUMNS uses its own slot and every other
        /// name shares the rows slot. Each accessor is built from the first axis object passed in,
        /// and later calls return that cached object even if a different axis object is given.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisDetailsAccess getAxisDetailsAccess(IQvAxisInternal axis) {
            if (axis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS) {
                if (axisDetailsAccessColumns == null) {
                    axisDetailsAccessColumns = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisDetailsAccess(this, axis);
                }
                return axisDetailsAccessColumns;
            } else {
                if (axisDetailsAccessRows == null) {
                    axisDetailsAccessRows = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisDetailsAccess(this, axis);
                }
                return axisDetailsAccessRows;
            }
        }

        /// <summary>
        /// Casts the data cell storage to IRsMatrixData to read its count, so the storage must
        /// implement that interface. A count of 0 gives false.
        /// </summary>
        public virtual bool containsDataCells() {
            if (allSelectionsForOneCharacteristicAreInvalid) {
                return false;
            }
            if (((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.IRsMatrixData)dataCells).getDataCount() > 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null rather than a cell while all selections are invalid. Otherwise it delegates
        /// the column and row lookup to the matrix storage.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal getDataCell(int column, int row) {
            if (allSelectionsForOneCharacteristicAreInvalid) {
                return null;
            }
            return ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.IRsMatrixData)dataCells).getDataCellInternal(column, row);
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple allocateRsAxisTuple() {
            return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple();
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellsInternal getDataCellsStorage() {
            return dataCells;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleDataEntry allocateRsAxisTupleDataEntry() {
            return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleDataEntry();
        }

        public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
            return queryView.getSessionAnchor();
        }

        public virtual void setResortTuples() {
            resortTuples = true;
        }

        /// <summary>
        /// Example: 10 rows and 20 columns give 200, 0 rows and 5 columns give 5, and two empty
        /// axes give 0. A size above the query view's resolved limit sets SIZE_LIMIT_EXCEEDED and
        /// returns false. A size within the limit returns true without resetting the state.
        /// </summary>
        public virtual bool checkResultSetSize() {
            System.Int32 num = rowsAxis.size();
            System.Int32 num2 = columnAxis.size();
            if (num > 0 && num2 > 0) {
                resultSetSize = num * num2;
            } else {
                if (num2 > 0) {
                    resultSetSize = num2;
                } else {
                    resultSetSize = num;
                }
            }
            if (resultSetSize > queryView.getResultSetSizeLimitResolved()) {
                resultSetState = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The auto-retry flag is read before the first fetch. If the provider then reports
        /// STEP_FAILED_AUTORETRY and auto-retry was off beforehand, the result set is marked out of
        /// sync and fetched once more. Only one extra attempt is made. Providers without auto-retry
        /// support are fetched once.
        /// </summary>
        public virtual void getData() {
            if (providerResultSet is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetAutoRetry) {
                System.Int32 flag = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetAutoRetry)providerResultSet).isAutoRetry() ? 1 : 0;
                getData_internal();
                if (providerResultSet.getState() == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.STEP_FAILED_AUTORETRY && flag == 0) {
                    setOutOfSync();
                    getData_internal();
                }
            } else {
                getData_internal();
            }
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell.RsDataCell allocateRsDataCell() {
            return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell.RsDataCell();
        }

        /// <summary>
        /// Passing the current maximum again does nothing. The first threshold becomes the maximum
        /// without creating a list. The second distinct one creates the list holding both, and
        /// later ones are appended unless the list already contains them. Example: A at level 2
        /// makes max A. Then B at level 5 gives list [A, B] and max B. Then C at level 3 gives list
        /// [A, B, C], and max stays B.
        /// </summary>
        public virtual void setAlertThreshold(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold threshold) {
            if (maxAlertThreshold != threshold) {
                if (maxAlertThreshold == null) {
                    maxAlertThreshold = threshold;
                } else {
                    if (alertThresholds == null) {
                        alertThresholds = new java.util.ArrayList(4);
                        alertThresholds.@add((object)maxAlertThreshold);
                        alertThresholds.@add((object)threshold);
                    } else if (!alertThresholds.contains((object)threshold)) {
                        alertThresholds.@add((object)threshold);
                    }
                    if (threshold.getAlertLevel().compareTo(maxAlertThreshold.getAlertLevel()) > 0) {
                        maxAlertThreshold = threshold;
                    }
                }
            }
        }

        public virtual IResultSetBaseInt.DataCellRoundingMode getDataCellRoundingMode() {
            return dataCellRoundingMode;
        }

        public virtual dramevel.ip.bi.@base.service.formatter.INumberFormatterBase getNumberFormatter() {
            return numberFormatter;
        }

        public virtual dramevel.ip.bi.@base.service.formatter.ICalendarDayFormatter getCalendarDayFormatter() {
            return calendarDayFormatter;
        }

        public virtual dramevel.ip.bi.@base.service.formatter.ITimeSpanFormatter getTimeSpanFormatter() {
            return timeSpanFormatter;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormatter getDataCellFormatter() {
            return dataCellFormatter;
        }

        /// <summary>
        /// Iterates the changed cells and resets the provider's value check only when all of these
        /// hold: the cell is entry-enabled, the cell reports an invalid value, its provider object
        /// supports data entry, and that provider object also reports an invalid value.
        /// </summary>
        public virtual void resetProviderValueChecks() {
            java.util.Iterator iterator = getChangedDataCells().iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal rsDataCellInternal = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal)iterator.next();
                if (rsDataCellInternal.isDataEntryEnabled() && rsDataCellInternal.hasInvalidValue()) {
                    dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell providerObject = rsDataCellInternal.getProviderObject();
                    if (providerObject is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport) {
                        dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport providerRsDataEntrySupport = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport)providerObject;
                        if (providerRsDataEntrySupport.hasInvalidValue()) {
                            providerRsDataEntrySupport.resetValueCheck();
                        }
                    }
                }
            }
        }

        public virtual void notifyHasNewLockState() {
            changedLockState = true;
        }

        /// <summary>
        /// Obtains the instance through the object factory for the manager's session anchor and the
        /// ResultSet class, not through a constructor. setupResultSet must then run to wire in the
        /// manager, query view and provider view before the instance is returned.
        /// </summary>
        public static IResultSetBaseInt createResultset(IRsResultSetManagerBase manager, IQueryViewInternal queryView, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView providerQueryView) {
            dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = manager.getSessionAnchor();
            IResultSetBaseInt instance = (IResultSetBaseInt)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ResultSet).TypeHandle));
            instance.setupResultSet(manager, queryView, providerQueryView);
            return instance;
        }

        private void setPostProcessingOutOfSync() {
            postProcessingInSync = false;
        }

        /// <summary>
        /// Maps the sign presentation to a negative prefix and suffix: BEFORE_NUMBER gives "-5",
        /// AFTER_NUMBER gives "5-", and BRACKETS gives "(5)". Any other value leaves the
        /// formatter's current settings unchanged.
        /// </summary>
        public virtual void updateNumberFormatter() {
            dramevel.ip.bi.@base.application.@base.SignPresentation signPresentation = queryView.getSignPresentation();
            if (signPresentation == dramevel.ip.bi.@base.application.@base.SignPresentation.BEFORE_NUMBER) {
                numberFormatter.setNegativePrefix("-");
                numberFormatter.setNegativeSuffix("");
            } else {
                if (signPresentation == dramevel.ip.bi.@base.application.@base.SignPresentation.AFTER_NUMBER) {
                    numberFormatter.setNegativePrefix("");
                    numberFormatter.setNegativeSuffix("-");
                } else {
                    if (signPresentation == dramevel.ip.bi.@base.application.@base.SignPresentation.BRACKETS) {
                        numberFormatter.setNegativePrefix("(");
                        numberFormatter.setNegativeSuffix(")");
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty list while all selections are invalid, so callers can iterate without a
        /// null check.
        /// </summary>
        public virtual java.util.List getDataCells() {
            if (allSelectionsForOneCharacteristicAreInvalid) {
                return java.util.Collections.emptyList();
            }
            return dataCells.getDataCells();
        }

        /// <summary>
        /// Applies zero suppression to the live row and column axes, never to the empty views
        /// returned while selections are invalid.
        /// </summary>
        public virtual void applyZeroSuppression() {
            rowsAxis.applyZeroSuppression();
            columnAxis.applyZeroSuppression();
        }

        /// <summary>
        /// False for providers that lack auto-retry support, as well as when support exists but is
        /// switched off.
        /// </summary>
        public virtual bool isAutoRetry() {
            return providerResultSet is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetAutoRetry && ((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetAutoRetry)providerResultSet).isAutoRetry();
        }

        public virtual void resetAutoRetry() {
            if (providerResultSet is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetAutoRetry) {
                ((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetAutoRetry)providerResultSet).setAutoRetry(false);
            }
        }

		/// <summary>
		/// num records whether fresh data was fetched or post-processing changed anything. It
		/// decides whether validation output is written.
		/// </summary>
		private void getData_internal() {
			System.Int32 num = 0;
			// The full provider fetch runs only when neither sync flag is set, which only
			// setOutOfSync arranges after the first load.
			if (!resultSetIsInSync && !resultSetChangeOnlyNewData) {
				// Returning here leaves both sync flags false, so the next call validates again
				// and retries the fetch.
				allSelectionsForOneCharacteristicAreInvalid = queryView.validationResultProducesEmptySelectionState();
				if (allSelectionsForOneCharacteristicAreInvalid) {
					return;
				}
				// Two statistic events are opened: an outer one for the whole result set and an
				// inner one for the provider part. The inner one ends before setup runs.
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = statisticsManager.startEvent(IStatisticEventTypes.GET_RESULT_SET);
				noDeltaLoadSupported = queryView.synchronizeResultVisibilitySetting();
				queryView.synchronizeServerState();
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent2 = statisticsManager.startEvent(IStatisticEventTypes.GET_PROVIDER_RESULT_SET);
				// The resolved limit is pushed to the provider only when it differs from the
				// provider's current limit.
				System.Int32 resultSetSizeLimitResolved = queryView.getResultSetSizeLimitResolved();
				if (providerResultSetLimitSupport != null && providerResultSetLimitSupport.getResultSetSizeLimit() != resultSetSizeLimitResolved) {
					providerResultSetLimitSupport.setResultSetSizeLimit(resultSetSizeLimitResolved);
				}
				// Before the requestor is replaced, the VARIABLES_SUBMITTED listener is removed
				// from the previous requestor's processor, so that processor no longer notifies
				// this object.
				providerResultSet = providerQueryView.getResultSet();
				if (providerVariableRequestor != null && providerVariableRequestor.hasVariables()) {
					providerVariableRequestor.getVariableProcessor().unregisterEventListener(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLES_SUBMITTED, this);
				}
				providerVariableRequestor = null;
				// Clearing the state here lets a stale UNSUBMITTED_VARIABLES or
				// SIZE_LIMIT_EXCEEDED from an earlier fetch not block this one.
				resultSetState = null;
				changedLockState = false;
				if (providerResultSet is dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor) {
					providerVariableRequestor = (dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor)providerResultSet;
					// Without input variables, the variables are submitted at once. Otherwise this
					// object listens for submission and sets UNSUBMITTED_VARIABLES, which skips
					// setup below.
					if (providerVariableRequestor.hasVariables()) {
						if (!providerVariableRequestor.getVariableProcessor().hasInputVariables()) {
							providerVariableRequestor.getVariableProcessor().submitVariables();
						} else {
							providerVariableRequestor.getVariableProcessor().registerEventListener(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLES_SUBMITTED, this);
							resultSetState = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.UNSUBMITTED_VARIABLES;
						}
					}
				}
				statisticsManager.endEvent(statisticEvent2);
				// Both flags are set before setup runs, so later getData calls skip the fetch
				// until setOutOfSync is called, even when setup was skipped for unsubmitted
				// variables.
				resultSetIsInSync = true;
				setPostProcessingOutOfSync();
				resultSetChangeOnlyNewData = true;
				// setup runs only when no blocking state was set. Its return value becomes the
				// outer event's counter, and the size it leaves in resultSetSize becomes the inner
				// event's counter.
				if (resultSetState == null) {
					statisticEvent.setCounter(setup());
					statisticEvent2.setCounter(resultSetSize);
				}
				statisticsManager.endEvent(statisticEvent);
				num = 1;
			}
			// Post-processing and tuple sorting run on every call, including calls that reuse data
			// that is already in sync.
			num |= (applyPostProcessing(false) ? 1 : 0);
			sortTuples();
			// Validation output is written only after a fresh fetch or a post-processing change.
			// It builds a grid over this result set and submits it under the query view's name.
			if (num != 0 && queryView.isDataValidationActive()) {
				dramevel.ip.bi.@base.application.service.IValidationDataWriter validationDataWriter = queryView.getValidationDataWriter();
				validationDataWriter.startWriter(((dramevel.ip.bi.@base.application.@base.IObject)queryView).getName());
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationDataGrid rsValidationDataGrid = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.ValidationGridFactory.createDataGrid((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet)this, true);
				rsValidationDataGrid.fillGrid(validationDataWriter);
				validationDataWriter.submitData();
			}
			// When the size limit was exceeded, each axis is asked to remove tuples from index 0
			// up to its last index, so oversized results are not exposed through the axes.
			if (resultSetState == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED) {
				rowsAxis.removeTuples(0, (System.Int32)(rowsAxis.size() - 1));
				columnAxis.removeTuples(0, (System.Int32)(columnAxis.size() - 1));
			}
		}

        /// <summary>
        /// Clearing both flags forces the next getData to repeat the whole provider fetch,
        /// including validation, variable handling and setup.
        /// </summary>
        public virtual void setOutOfSync() {
            resultSetIsInSync = false;
            resultSetChangeOnlyNewData = false;
        }
    }
}
