using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.analysis.api.document;

namespace dramevel.ip.bi.pioneer.core.api
{
    /// <summary>
    /// API wrapper for the core 'document'
    /// </summary>
    public class CrApiDocument : IDocument
    {
        #region Constants

        /// <summary>
        /// Constants for <c>GetUiConfiguration</c>
        /// </summary>
        public class TaskPane
        {
            /// <summary>
            /// Identifiers passed to GetUiConfiguration to select the whole task pane or only its
            /// information tab.
            /// </summary>
            public const String ALL = "TASKPANE_ALL";
            public const String TAB_INFORMATION = "TASKPANE_INFORMATION";
        }

        #endregion // Constants


        protected CrModelApplication _modelApplication;
        protected Boolean _isExecutingCommand;
        protected ICrModel _addedModelObject;
        /// <summary>
        /// Cache of API wrappers keyed by data provider key string, so repeated lookups return the
        /// same instance; eHModelChanged keeps the keys current.
        /// </summary>
        protected Dictionary<String, CrApiDataSource> _apiDataSourceDic = new Dictionary<String, CrApiDataSource>();


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iModelApplication">The model application.</param>
        public CrApiDocument(CrModelApplication iModelApplication)
        {
            _modelApplication = iModelApplication;
        }


        #region Properties

        /// <summary>
        /// Checks if the prompts have been changed via the API callbacks.
        /// </summary>
        public Boolean IsPromptsChangedViaApiCallback
        {
            get { return _modelApplication.IsPromptsChangedViaCallback; }
            set { _modelApplication.IsPromptsChangedViaCallback = value; }
        }


        /// <summary>
        /// If <c>true</c> all queries will be refreshed when the document is loaded.
        /// </summary>
        public Boolean RefreshOnOpen
        {
            get
            {
                return _modelApplication.RefreshOnOpen.BoolValue;
            }
            set
            {
                // Setting goes through an undoable command; errors are reported through the
                // last-error mechanism and never by a return value.
                SetPropertyWithCommand(_modelApplication, _modelApplication.RefreshOnOpen, value);
            }
        }


        /// <summary>
        /// If <c>true</c> all query results will be cleared on saving the document.
        /// </summary>
        public Boolean RemoveDataBeforeSaving
        {
            get
            {
                return _modelApplication.Cleaned.BoolValue;
            }
            set
            {
                SetPropertyWithCommand(_modelApplication, _modelApplication.Cleaned, value);
            }
        }


        /// <summary>
        /// If enabled all prompt (variable) values will be stored in the document and applied automatically the next time it is opened
        /// </summary>
        public Boolean StorePromptsInDocument
        {
            get
            {
                return _modelApplication.VariableContainer.StorePromptsInDocument.BoolValue;
            }
            set
            {
                SetPropertyWithCommand(_modelApplication.VariableContainer, _modelApplication.VariableContainer.StorePromptsInDocument, value);
            }
        }


        /// <summary>
        /// If <c>true</c> the prompts wil be displayed during the initial refresh even if stored prompts do exist.
        /// </summary>
        public Boolean ForcePromptOnInitialRefresh
        {
            get
            {
                return _modelApplication.VariableContainer.ForcePromptOnInitialRefresh.BoolValue;
            }
            set
            {
                SetPropertyWithCommand(_modelApplication.VariableContainer, _modelApplication.VariableContainer.ForcePromptOnInitialRefresh, value);
            }
        }


        /// <summary>
        /// If <c>true</c> the prompt stack will be merged across all data sources in the document, otherwise every data source will show a separate prompt stack.
        /// </summary>
        public Boolean MergeVariables
        {
            get
            {
                return _modelApplication.VariableContainer.MergeVariables.BoolValue;
            }
            set
            {
                SetPropertyWithCommand(_modelApplication.VariableContainer, _modelApplication.VariableContainer.MergeVariables, value);
            }
        }

        #endregion // Properties


        #region Functions

        /// <summary>
        /// Logs out from all currently opened sessions. If a session cannot be closed, the user might be prompted.
        /// </summary>
        public void Logout()
        {
            try
            {
                CrSession.Instance.CallbackStart();
                CrSession.Instance.ExceptionHelperCr.ResetLastError();

                // Passing true allows the user to be prompted when a session cannot be closed.
                _modelApplication.Logout(true);
            }
            catch (Exception e)
            {
                // Unlike the other entry points, errors here go to the remoting handler instead of
                // being logged as uncritical.
                CrSession.Instance.ProcessUnhandledExceptionForRemoting(e);
            }
            finally
            {
                CrSession.Instance.CallbackEnd("Logout");
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }


        /// <summary>
        /// Returns the data source instance of the data provider identified by <c>iAlias</c>.
        /// </summary>
        /// <param name="iAlias">The data source alias.</param>
        /// <returns>The data source instance.</returns>
        public IDataSource GetDataSource(String iAlias)
        {
            try
            {
                CrSession.Instance.CallbackStart();
                CrSession.Instance.ExceptionHelperCr.ResetLastError();

                ICrDataProvider dataProvider = _modelApplication.DataProviderManager.GetDataProvider(iAlias);
                if (dataProvider != null)
                {
                    CrApiDataSource dataSource = null;
                    // A new wrapper subscribes to the provider's model events once, when it is
                    // first cached, so deletions and key renames update the cache.
                    if (!_apiDataSourceDic.TryGetValue(dataProvider.Key.StringValue, out dataSource))
                    {
                        dataSource = CreateDataSource(this, dataProvider);
                        _apiDataSourceDic.Add(dataProvider.Key.StringValue, dataSource);
                        dataProvider.ModelChangedEvent += eHModelChanged;
                    }
                    return dataSource;
                }

                // An unknown alias returns null and records an invalid data source error.
                CrSession.Instance.ExceptionHelperCr.SetLastError("CrApiDocument.GetDataSource", CrExceptionHelper.ApiErrorNumber.ErrDSInvalid);
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                CrSession.Instance.ExceptionHelperCr.SetLastError("CrApiDocument.GetDataSource", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
            }
            finally
            {
                CrSession.Instance.CallbackEnd("GetDataSource");
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }

            return null;
        }


        /// <summary>
        /// Gets the name of the document.
        /// </summary>
        /// <returns>The name.</returns>
        public String GetName()
        {
            if (_modelApplication.DocumentName != null)
            {
                // The document name, author and time getters return null when the backing property
                // is absent.
                return _modelApplication.DocumentName.Value as String;
            }
            return null;
        }


        /// <summary>
        /// Gets the author of the document.
        /// </summary>
        /// <returns>The author.</returns>
        public String GetAuthor()
        {
            if (_modelApplication.CreatedBy != null)
            {
                return _modelApplication.CreatedBy.Value as String;
            }
            return null;
        }

        /// <summary>
        /// Gets the creation time of the document.
        /// </summary>
        /// <returns>The creation time in GMT.</returns>
        public DateTime? GetCreationTime()
        {
            if (_modelApplication.CreatedAt != null)
            {
                return _modelApplication.CreatedAt.DateTimeValue;
            }
            return null;
        }


        /// <summary>
        /// Gets the last changed time.
        /// </summary>
        /// <returns>The last changed time in GMT.</returns>
        public DateTime? GetLastChangedTime()
        {
            if (_modelApplication.LastModifiedAt != null)
            {
                return _modelApplication.LastModifiedAt.DateTimeValue;
            }
            return null;
        }


        /// <summary>
        /// Gets the last refresh time.
        /// </summary>
        /// <returns>The last refresh time in GMT.</returns>
        public DateTime? GetLastRefreshedTime()
        {
            if (_modelApplication.LastRefreshed != null)
            {
                return _modelApplication.LastRefreshed.DateTimeValue;
            }
            return null;
        }


        /// <summary>
        /// Gets the user who is currently logged into the document.
        /// </summary>
        /// <returns>The user name.</returns>
        public String GetLogonUser()
        {
            CrApplInfoField field = new CrApplInfoField(CreInfoFieldType.LogonUser, _modelApplication);

            // An info field without a value returns null; otherwise the value is cast to String
            // and throws if it is another type.
            if (field.ValueType != CreValueType.Unknown)
            {
                return (String)field.Value;
            }

            return null;
        }


        /// <summary>
        /// Refreshes all queries.
        /// </summary>
        /// <returns><c>true</c> if refresh was successful, otherwise <c>false</c>.</returns>
        public Boolean Refresh()
        {
            try
            {
                CrSession.Instance.CallbackStart();
                CrSession.Instance.ExceptionHelperCr.ResetLastError();

                CoCommandContext context = CoCommandContext.CreateUntraceableCommandContext(_modelApplication);
                CoCommandBase command = CrSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refresh", context);
                // Forcing execution makes the refresh run even when the processor would otherwise
                // skip it.
                command.IsForcingExecution = true;
                CrSession.Instance.CommandProcessorApi.DoExecuteCommand(command);

                return command.ExecutionResult;
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                CrSession.Instance.ExceptionHelperCr.SetLastError("CrApiDocument.Refresh", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
                return false;
            }
            finally
            {
                CrSession.Instance.CallbackEnd("Refresh");
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }


        /// <summary>
        /// Restarts the data sources by reestablishing the connection if neccessary and refreshing all queries.
        /// </summary>
        /// <returns><c>true</c> if restart was successful, otherwise <c>false</c>.</returns>
        public Boolean Restart()
        {
            try
            {
                CrSession.Instance.CallbackStart();
                CrSession.Instance.ExceptionHelperCr.ResetLastError();

                // Success means only that no exception escaped RestartDps.
                _modelApplication.RestartDps();

                return true;
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                CrSession.Instance.ExceptionHelperCr.SetLastError("CrApiDocument.Restart", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
                return false;
            }
            finally
            {
                CrSession.Instance.CallbackEnd("Restart");
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }


        /// <summary>
        /// Returns all document variables.
        /// </summary>
        /// <returns>The variables.</returns>
        public List<IVariable> GetVariables()
        {
            // The null data source marks these variables as belonging to the document, not to a
            // single data source.
            return CrApiVariable.BuildListFromProcessor(_modelApplication.VariableContainer.VariableContainer, null, this);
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

                // First synchronize the variables into the model application level variable container that have been touched (changed) via the 
                // DP level variable container accessors
                _modelApplication.VariableContainer.SynchronizeStateVariables();
                success = _modelApplication.VariableContainer.SubmitVariables();

                if (success)
                {
                    CrSession.Instance.RaiseRedisplayNecessary(null);
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                CrSession.Instance.ExceptionHelperCr.SetLastError("CrApiDocument.SetVariables", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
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
        /// Returns all data source instances of the document.
        /// </summary>
        /// <returns>The data source instances.</returns>
        public List<IDataSource> GetDataSources()
        {
            // Clearing rebuilds the cache from the current providers, so wrappers for removed
            // providers disappear; providers already subscribed get the handler attached again
            // when re-added, so each call adds another subscription.
            _apiDataSourceDic.Clear();
            foreach (var dp in _modelApplication.DataProviderManager)
            {
                // Each lookup runs in its own callback scope; a failing provider is skipped with
                // its error recorded.
                GetDataSource(dp.Key.StringValue);
            }

            List<IDataSource> result = new List<IDataSource>(_apiDataSourceDic.Values.Count);
            result.AddRange(_apiDataSourceDic.Values);

            return result;
        }


        /// <summary>
        /// opening the Data Source Selection panel
        /// </summary>
        /// <returns></returns>
        public IDataSource InsertDataSource()
        {
            try
            {
                CrSession.Instance.CallbackStart();
                CrSession.Instance.ExceptionHelperCr.ResetLastError();

                CoCommandContext context = CoCommandContext.CreateUntraceableCommandContext(_modelApplication);
                // A clone of another type yields null and the method returns null without an
                // error.
                CrCommandInsertQuery command = CrSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.useDataSource", context) as CrCommandInsertQuery;
                if (command != null)
                {
                    command.IsForcingExecution = true;
                    CrSession.Instance.CommandProcessorApi.CalculateContext(context);
                    CrSession.Instance.CommandProcessorApi.DoExecuteCommand(command);

                    if (command.ExecutionResult)
                    {
                        // The data source is returned only when the selection command succeeded; a
                        // cancelled selection returns null.
                        return GetDataSource(command.DpKey);
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                CrSession.Instance.ExceptionHelperCr.SetLastError("CrApiDocument.InsertDataSource", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
            }
            finally
            {
                CrSession.Instance.CallbackEnd("InsertDataSource");
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }

            return null;
        }


        /// <summary>
        /// Creates the API data source wrapper for a data provider.
        /// </summary>
        /// <param name="iDocument"></param>
        /// <param name="iDp"></param>
        /// <returns></returns>
        protected virtual CrApiDataSource CreateDataSource(IDocument iDocument, ICrDataProvider iDp)
        {
            return new CrApiDataSource(iDocument, iDp);
        }


        /// <summary>
        /// Returns the BW destination of the document.
        /// </summary>
        /// <returns>The destination.</returns>
        public object GetDestination()
        {

            // No BW system alias or no open connection for it yields null rather than an error.
            var alias = _modelApplication.DocumentSystemAliasBw;

            if (alias == null)
                return null;

            var connection = CrSession.Instance.ConnectionManager.GetConnection(alias);

            if (connection == null)
                return null;

            var rfcSystemInfo = connection.SystemInfo as IBwSystemInfo;
            var systemInfo = CrSession.Instance.ConnectionManager.GetSystemInfoDetail(rfcSystemInfo);

            if (systemInfo is IBwWsSystemInfo)
                return new Connections.BusinessWarehouse.WebSocket.WsDestination((IBwWsSystemInfo)systemInfo);
            else
                return new Connections.BusinessWarehouse.Rfc.CrRfcDestination(systemInfo as IBwRfcSystemInfo);
        }

        /// <summary>
        /// Returns the ribbon configuration; a document without a host user interface has none.
        /// </summary>
        public virtual dramevel.ip.bi.analysis.api.ui.IUiConfiguration GetRibbonConfiguration()
        {
            return null;
        }

        /// <summary>
        /// Returns the context menu configuration; a document without a host user interface has none.
        /// </summary>
        public virtual dramevel.ip.bi.analysis.api.ui.IUiConfiguration GetContextMenuConfiguration()
        {
            return null;
        }

        /// <summary>
        /// Returns the task pane configuration; a document without a host user interface has none.
        /// </summary>
        public virtual dramevel.ip.bi.analysis.api.ui.IUiConfiguration GetTaskpaneConfiguration()
        {
            return null;
        }

        /// <summary>
        /// Pauses or resumes the refreshing of the document.
        /// </summary>
        /// <param name="iPause"><c>true</c> suppresses the refreshing until called with <c>false</c>.</param>
        public virtual Boolean PauseRefresh(Boolean iPause)
        {
            _modelApplication.IsRefreshPaused = iPause;
            return true;
        }

        #endregion // Functions


        #region Implementation

        private void eHModelChanged(CoEventArgs iEventArgs)
        {
            // Events may be data provider events or property events; other argument types are
            // ignored.
            CrDataProviderEventArgs dataProviderEventArgs = iEventArgs as CrDataProviderEventArgs;
            CoPropertyBase.EventArgs peventargs = iEventArgs as CoPropertyBase.EventArgs;

            if (dataProviderEventArgs != null)
            {
                // Remove the api datasource from the cache
                if (dataProviderEventArgs.Type == CrDataProviderEventType.BeforeDataSourceInfoRemove)
                {
                    ICrDataProvider dataProvider = dataProviderEventArgs.DataProvider;
                    // Unsubscribing on deletion releases the provider and prevents later events
                    // for a removed key.
                    dataProvider.ModelChangedEvent -= eHModelChanged;
                    _apiDataSourceDic.Remove(dataProvider.Key.StringValue);
                }
            }
            else if (peventargs != null)
            {

                if (peventargs.Type == CoPropertyBase.EventType.PropertyValueChanged)
                {
                    // A key rename moves the cached wrapper to the new key so GetDataSource keeps
                    // finding the same instance; Add throws if the new key is already cached.
                    if (peventargs.Property.Name == "Key")
                    {
                        CrApiDataSource crApiDataSource = null;
                        if (_apiDataSourceDic.TryGetValue((string)peventargs.OldValue, out crApiDataSource))
                        {
                            _apiDataSourceDic.Remove((string)peventargs.OldValue);
                            _apiDataSourceDic.Add((string)peventargs.Property.Value, crApiDataSource);
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Sets the value of a property in a command execution contex
        /// </summary>
        /// <param name="iOwner"></param>
        /// <param name="iProperty"></param>
        /// <param name="iValue"></param>
        private void SetPropertyWithCommand(ICoModel iOwner, CoPropertyBase iProperty, Object iValue)
        {
            try
            {
                CrSession.Instance.CallbackStart();
                CrSession.Instance.ExceptionHelperCr.ResetLastError();

                CoCommandContext context = CoCommandContext.CreateUntraceableCommandContext(iOwner);
                // A command of another type gives null, and the next line throws a
                // NullReferenceException that is caught and reported as an uncritical error.
                CrCommandMultiPropertyChange command = CrSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange", context) as CrCommandMultiPropertyChange;
                command.IsForcingExecution = true;
                command.TargetModels.Add(iOwner);

                // Changing a clone, not the live property, lets the command record old and new
                // values so the change can be undone.
                var propertyClone = (CoPropertyBase)iProperty.Clone();
                propertyClone.Value = iValue;

                command.SourceProperties.Add(propertyClone);

                // Context is calculated after the target and source properties are set, just
                // before execution.
                CrSession.Instance.CommandProcessorApi.CalculateContext(context);
                CrSession.Instance.CommandProcessorApi.DoExecuteCommand(command);
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                CrSession.Instance.ExceptionHelperCr.SetLastError("CrApiDocument.SetPropertyWithCommand", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
            }
            finally
            {
                CrSession.Instance.CallbackEnd("SetPropertyWithCommand");
                CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
            }
        }

        #endregion // Implementation
    }
}
