using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.analysis.api.document;

namespace dramevel.ip.bi.pioneer.core.api
{
    /// <summary>
    /// API wrapper for the core data provider
    /// </summary>
    public class CrApiDataSource : IDataSource
    {
        protected IDocument _document;
        protected ICrDataProvider _dataProvider;
        protected Dictionary<String, IDimension> _dimensions;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iDocument">The owning document</param>
        /// <param name="iDp">The corresponding data provider</param>
        public CrApiDataSource(IDocument iDocument, ICrDataProvider iDp)
        {
            // Lifetime of DataSource is managed by the API document. So we only keep a reference.
            _document = iDocument;
            _dataProvider = iDp;
        }


        /// <summary>
        /// Change redisplay pause state.
        /// </summary>
        /// <param name="iPause">If <c>true</c> switch to pause mode, if <c>false</c> leave pause mode.</param>
        public void PauseRefresh(Boolean iPause)
        {
            // Every public entry point uses the same frame: CallbackStart and ResetLastError
            // first, errors recorded through SetLastError, then CallbackEnd before
            // CheckThrowCOMException in finally, so a failure is reported only after the callback
            // scope is closed.
            try
            {
                CrSession.Instance.CallbackStart();
                CrSession.Instance.ExceptionHelperCr.ResetLastError();

                // A null data provider makes this call a no-op that still opens and closes the
                // callback scope.
                if (_dataProvider != null)
                {
                    _dataProvider.IsRedisplayPaused = iPause;
                }
            }
            catch (Exception e)
            {
                // Failures are logged and turned into an uncritical API error rather than
                // propagated directly; the finally block decides whether a COM exception reaches
                // the caller.
                CoLogger.Write(e);
                CrSession.Instance.ExceptionHelperCr.SetLastError("CrApiDataSource.PauseRefresh", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
            }
            finally
            {
                CrSession.Instance.CallbackEnd("PauseRefresh");
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }


        /// <summary>
        /// Inserts a crosstab of the data source at the given reference; only a host with sheets
        /// can do this, so the base has none to insert.
        /// </summary>
        /// <returns><c>true</c> if a crosstab was inserted.</returns>
        public virtual Boolean InsertCrosstab(String iReference)
        {
            return InsertCrosstab(iReference, -1);
        }

        /// <summary>
        /// Inserts a crosstab of the data source with the given number of new lines.
        /// </summary>
        /// <returns><c>true</c> if a crosstab was inserted.</returns>
        public virtual Boolean InsertCrosstab(String iReference, int iNumberOfNewLines)
        {
            return false;
        }

        /// <summary>
        /// Returns the owning document.
        /// </summary>
        /// <returns>The document.</returns>
        public IDocument GetDocument()
        {
            return _document;
        }


        /// <summary>
        /// Gets the data source name.
        /// </summary>
        /// <returns>The alias.</returns>
        public String GetAlias()
        {
            // The alias is the data provider key string, the same key the document uses to cache
            // this wrapper.
            return _dataProvider.Key.StringValue;
        }


        /// <summary>
        /// Gets the data source name.
        /// </summary>
        /// <returns>The name.</returns>
        public String GetName()
        {
            return _dataProvider.GetDescription();
        }


        /// <summary>
        /// Gets the last refresh time.
        /// </summary>
        /// <returns>The last refresh time in GMT.</returns>
        public DateTime? GetLastDataUpdate()
        {
            // Query view metadata getters return null while no query view exists instead of
            // throwing.
            if (_dataProvider.CrQueryView != null)
            {
                return _dataProvider.CrQueryView.GetLastDataUpdate();
            }
            return null;
        }


        /// <summary>
        /// Gets the key date of the data source.
        /// </summary>
        /// <returns>The key date in GMT.</returns>
        public DateTime? GetKeyDate()
        {
            if (_dataProvider.CrQueryView != null)
            {
                return _dataProvider.CrQueryView.GetKeyDate();
            }
            return null;
        }


        /// <summary>
        /// Gets the technical name of the data source.
        /// </summary>
        /// <returns>The technical name.</returns>
        public String GetTechnicalName()
        {
            return _dataProvider.GetName();
        }


        /// <summary>
        /// Returns the author.
        /// </summary>
        /// <returns>The authors logon name if available.</returns>
        public String GetAuthor()
        {
            if (_dataProvider.CrQueryView != null)
            {
                return _dataProvider.CrQueryView.GetCreatedBy();
            }
            return null;
        }


        /// <summary>
        /// Returns the last changed user.
        /// </summary>
        /// <returns>The logon name of the last change user if available.</returns>
        public String GetLastChangedUser()
        {
            if (_dataProvider.CrQueryView != null)
            {
                return _dataProvider.CrQueryView.GetLastChangedBy();
            }
            return null;
        }


        /// <summary>
        /// Returns the time of the last change.
        /// </summary>
        /// <returns>The time used for last change in GMT.</returns>
        public DateTime? GetLastChangedTime()
        {
            if (_dataProvider.CrQueryView != null)
            {
                return _dataProvider.CrQueryView.GetLastChangedAt();
            }
            return null;
        }


        /// <summary>
        /// Returns the info provider technical name.
        /// </summary>
        /// <returns>The technical name of the info provider if available.</returns>
        public String GetInfoProviderTechnicalName()
        {
            if (_dataProvider.CrQueryView != null)
            {
                return _dataProvider.CrQueryView.GetInfoProviderTechName();
            }
            return null;
        }


        /// <summary>
        /// Returns the info provider display name.
        /// </summary>
        /// <returns>The display name of the info provider if available.</returns>
        public String GetInfoProviderName()
        {
            if (_dataProvider.CrQueryView != null)
            {
                return _dataProvider.CrQueryView.GetInfoProviderName();
            }
            return null;
        }


        /// <summary>
        /// Checks if the data source is active. 
        /// </summary>
        /// <returns><c>true</c> if the data source is active, otherwise <c>false</c>.</returns>
        public Boolean IsActive()
        {
            return _dataProvider.IsQueryViewReady();
        }


        /// <summary>
        /// Checks if the data source is editable. 
        /// </summary>
        /// <returns><c>true</c> if the data source is editable, otherwise <c>false</c>.</returns>
        public Boolean IsEditable()
        {
            // Both the query view wrapper and its inner query view may be null before the query is
            // ready; either case counts as not editable.
            if (_dataProvider.CrQueryView == null || _dataProvider.CrQueryView.QueryView == null)
            {
                return false;
            }

            return _dataProvider.CrQueryView.QueryView.isDataEntryEnabled();
        }


        /// <summary>
        /// Checks if the data source is connected to the server. 
        /// </summary>
        /// <returns><c>true</c> if the data source is connected, otherwise <c>false</c>.</returns>
        public Boolean IsConnected()
        {
            // Connected means the provider's system alias is currently pooled by the connection
            // manager; missing data source or system info yields false.
            return _dataProvider.DataSourceInfo != null
                   && _dataProvider.DataSourceInfo.SystemInfo != null
                   && CrSession.Instance.ConnectionManager.IsPooled(_dataProvider.DataSourceInfo.SystemInfo.Alias);
        }


        /// <summary>
        /// Returns all variables.
        /// </summary>
        /// <returns>The variables.</returns>
        public List<IVariable> GetVariables()
        {
            // No null checks here: calling before the query view exists throws instead of
            // returning an empty list.
            return CrApiVariable.BuildListFromProcessor(_dataProvider.CrQueryView.QueryView.getVariableProcessor(), this, _document);
        }


        /// <summary>
        /// Submits the variables changes.
        /// </summary>
        /// <returns><c>true</c> if successful.</returns>
        public Boolean SubmitVariables()
        {
            Boolean success = false;
            try
            {
                CrSession.Instance.CallbackStart();
                CrSession.Instance.ExceptionHelperCr.ResetLastError();
                // First synchronize the variables into the model application level variable container that has been touched (changed) via the 
                // DP level variable container accessors
                _dataProvider.ModelApplication.VariableContainer.SynchronizeStateVariables(_dataProvider);
                success = _dataProvider.ModelApplication.VariableContainer.SubmitVariables(_dataProvider);

                if (success)
                {
                    CrSession.Instance.RaiseRedisplayNecessary(null);
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                // The error source reads SetVariables although the method is SubmitVariables;
                // callers matching on this text see that name.
                CrSession.Instance.ExceptionHelperCr.SetLastError("CrApiDataSource.SetVariables", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
                success = false;
            }
            finally
            {
                CrSession.Instance.CallbackEnd("SubmitVariables");
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
            return success;
        }


        /// <summary>
        /// Refreshes the data associated with this data source.
        /// </summary>
        /// <returns><c>true</c> if refresh was successful, otherwise <c>false</c>.</returns>
        public Boolean Refresh()
        {
            try
            {
                CrSession.Instance.CallbackStart();
                CrSession.Instance.ExceptionHelperCr.ResetLastError();

                // The untraceable context keeps this refresh out of the traced command history.
                CoCommandContext context = CoCommandContext.CreateUntraceableCommandContext(_dataProvider);
                CoCommandBase command = CrSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshSingleDp", context);
                // The context must be calculated before execution so the command runs against this
                // data provider.
                CrSession.Instance.CommandProcessorApi.CalculateContext(context);
                CrSession.Instance.CommandProcessorApi.DoExecuteCommand(command);

                // The command's own result is returned; an exception always yields false.
                return command.ExecutionResult;
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                CrSession.Instance.ExceptionHelperCr.SetLastError("CrApiDataSource.Refresh", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
                return false;
            }
            finally
            {
                CrSession.Instance.CallbackEnd("Refresh");
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }

        /// <summary>
        /// Returns the BW destination of the data source.
        /// </summary>
        /// <returns>The destination.</returns>
        public object GetDestination()
        {
            // Throws if the data source info or system info is null.
            var rfcSystemInfo = _dataProvider.DataSourceInfo.SystemInfo as IBwSystemInfo;
            var systemInfo = CrSession.Instance.ConnectionManager.GetSystemInfoDetail(rfcSystemInfo);

            // A WebSocket system info yields a WebSocket destination; anything else yields an RFC
            // destination, built from null when the detail is neither kind.
            if (systemInfo is IBwWsSystemInfo)
                return new Connections.BusinessWarehouse.WebSocket.WsDestination((IBwWsSystemInfo)systemInfo);
            else
                return new Connections.BusinessWarehouse.Rfc.CrRfcDestination(systemInfo as IBwRfcSystemInfo);
        }
    }
}
