/*
 * Lists the RRI receivers of the selected query view as command values and, when one is chosen,
 * has it process a sender taken from the selected cell, member or query view. UpdateVisibleState
 * stores the context and fills Values through CreateValueList, and ExecuteCommand later reads the
 * IReceiver stored as the chosen value's Tag, so the list must be built before execution. Property
 * results are routed by key to an overridable query handler or to web template URLs built from a
 * connection. URL results go to ExecuteUrlResult, which opens the link directly or through a
 * re-entrance ticket looked up by system id.
 */
using BiCommon.commands;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Linq;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using System.Diagnostics;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Each entry in Values carries its IReceiver as Tag; derived classes supply query handling by
    /// overriding ExecuteQueryResult.
    /// </summary>
    [Serializable()]
    public abstract class CrCommandValueListRRI : CoCommandValueListBase, ISupportCoCommandRefreshValueList
    {
        protected override void Init()
        {
            string iCmdText = CoLanguageOptions.GetLocalizedText("cmd.RRI", "Go to");
            Init("dramevel.ip.bi.pioneer.core.command.RRI", -1, iCmdText);
        }

        /// <summary>
        /// The command is neither undoable nor changing and depends on the context; it starts
        /// enabled, and UpdateVisibleState later recomputes Enabled and VisibleInContextMenu.
        /// </summary>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);

            Visible = true;
            Enabled = true;
            IsUndoable = false;
            IsChanging = false;
            IsContextDependent = true;
        }

        public CrCommandValueListRRI(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        public CrCommandValueListRRI(CoCommandBase command) : base(command)
        {
        }

        protected override bool ExecuteCommand()
        {
            // Only the QUERY and URL branches assign this result.
            var exceuteResult = false;

            if (CommandContext != null && CommandContext.Views != null && CommandContext.Views.Count > 0)
            {
                ISender sender = DetermineSender(CommandContext.FirstView);

                if (sender != null)
                {
                    IResult rriResult = (Values[Index].Tag as IReceiver).processRRI(sender);
                    // The keys are tested in order QUERY, JAVA_WEB_TEMPLATE, ABAP_WEB_TEMPLATE, so
                    // when several are present only the first is acted on.
                    if (rriResult.getType().Equals(ResultType.PROPERTIES))
                    {
                        var rriResultProperties = rriResult as ProviderRRIResultProperties;
                        var properties = rriResultProperties.getProperties();

                        if (properties.containsKey("QUERY"))
                        {
                            exceuteResult = ExecuteQueryResult(rriResultProperties);
                        }
                        else if (properties.containsKey("JAVA_WEB_TEMPLATE"))
                        {
                            ExecuteJavaWebTemplateResult(rriResultProperties);
                        }
                        else if (properties.containsKey("ABAP_WEB_TEMPLATE"))
                        {
                            ExecuteAbapWebTemplateResult(rriResultProperties);
                        }
                    }

                    // This check is separate from the properties check, and a URL result opens the
                    // address it carries.
                    if (rriResult.getType().Equals(ResultType.URL))
                    {
                        var rriResultUrl = rriResult as ProviderRRIResultUrl;
                        if (rriResultUrl != null)
                        {
                            exceuteResult = ExecuteUrlResult(rriResultUrl.getUrl());
                        }
                    }
                }
            }

            return exceuteResult;
        }	
	
	    /// <summary>
	    /// Order of preference: data cell, tuple element, tuple, characteristic member, query view.
	    /// Virtual cells, tuple elements and tuples are swapped for the query view when one can be
	    /// found, and otherwise the virtual object itself is returned. Returns null when nothing
	    /// matches.
	    /// </summary>
	    protected ISender DetermineSender(ICoSelectable commandContextView)
        {
            ICrGridCell gridCell = CrTypes.Instance.TryGetGridCell(commandContextView.ModelObject);

            if (gridCell != null)
            {
                // A data cell without an RsDataCell falls through to the later checks instead of
                // returning.
                if (gridCell is ICrDataCell gridCellDataCell && gridCellDataCell.RsDataCell != null)
                {
                    ISender sender = gridCellDataCell.RsDataCell;

                    // Fall-Back: If the data cell is virtual determine query view to support RRI for virtual data cells
                    if (sender is TableDesignRsDataCellVirtual && TryGetQueryView(commandContextView, out ISender queryView))
                    {
                        return queryView;
                    }

                    return sender;
                }

                if (gridCell is ICrTupleElementCell crTupleElementCell)
                {
                    if (crTupleElementCell.TupleElement != null)
                    {
                        ISender sender = crTupleElementCell.TupleElement;

                        // Fall-Back: If the tuple element is virtual determine query view to support RRI for virtual tuple elements
                        if (sender is ITableDesignRsAxisTupleElement && gridCell.IsVirtual && TryGetQueryView(commandContextView, out ISender queryView))
                        {
                            return queryView;
                        }
                        return sender;
                    }
                    // The whole tuple is used only when the cell has no tuple element.
                    if (crTupleElementCell.Tuple != null)
                    {
                        ISender sender = crTupleElementCell.Tuple;

                        // Fall-Back: If the tuple is virtual determine query view to support RRI for virtual tuple elements
                        if (sender is ITableDesignRsAxisTuple && gridCell.IsVirtual && TryGetQueryView(commandContextView, out ISender queryView))
                        {
                            return queryView;
                        }
                        return sender;
                    }
                }
            }

            // Reached when there is no grid cell or the grid cell gave no sender.
            CrQvCharacteristicMember characteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(commandContextView.ModelObject);
            if (characteristicMember?.CharacteristicMember != null)
            {
                return characteristicMember.CharacteristicMember;
            }

            CrQueryView query = CrTypes.Instance.TryGetCrQueryView(commandContextView.ModelObject);
            if (query?.QueryView != null)
            {
                return query.QueryView;
            }

            return null;
        }

        /// <summary>
        /// The base version ignores the result and returns false, so a QUERY result has no effect
        /// unless a derived class overrides this.
        /// </summary>
        protected virtual bool ExecuteQueryResult(ProviderRRIResultProperties rriResultProperties)
        {
            return false;
        }

        protected bool ExecuteUrlResult(string url)
        {
            // A string that is not an absolute URI is only traced; the user gets no message.
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
            {
                TraceLog.Warn($"Failed to create an RRI uri from '{url}'");

                return false;
            }
            
            TraceLog.Debug($"RRI Url: {uri}");

            // Only the http, https and sap-nwbc schemes are launched; any other scheme skips
            // straight to the error message below.
            if (uri != null &&
                (uri.Scheme.Equals(Uri.UriSchemeHttp) || uri.Scheme.Equals(Uri.UriSchemeHttps) || uri.Scheme.Equals("sap-nwbc")))
            {
                // The launcher is built from the URL; its LaunchWithTicket and SystemId choose
                // between a ticketed launch and a plain process start.
                var url4Ticket = new CrAoUrlLauncher(url);
                if (url4Ticket.LaunchWithTicket)
                {
                    // With no system id, or later with an empty ticket, the error is only logged,
                    // and the code then falls through to the user message and returns false.
                    if (string.IsNullOrEmpty(url4Ticket.SystemId))
                    {
                        CoLogger.Write("CrCommandValueListRRI: Could not create reentrance ticket " +
                                       "for RRI Jump", CoLogger.Severity.Error, AoPluginLogCategory.Connection);
                    }
                    else
                    {
                        var ticket = GetReentranceTicket(url4Ticket.SystemId);
                        if (String.IsNullOrEmpty(ticket))
                        {
                            TraceLog.Error($"Could not get a valid re-entrance ticket for {url4Ticket.SystemId}");
                        }
                        else
                        {
                            return url4Ticket.LaunchWithMySapSso2Ticket(ticket, true, true);
                        }
                    }
                }
                else
                {
                    // Process.Start may return null, hence p?.Id; this branch returns true whether
                    // or not a process object came back.
                    Process p = Process.Start(url);
                    TraceLog.Debug($"Launched RRI url '{url}' with PID {p?.Id}");

                    return true;
                }
            }

            // Message 113005 is shown with the URL as its variable, both for unsupported schemes
            // and for a ticketed launch that got no system id or ticket.
            var messengerConfig = new CoMessengerConfig(CoeMessageType.Error, 113005)
            {
                Var1 = url
            };
            CrSession.Instance.Messenger.Add(messengerConfig);

            return false;
        }

        /// <summary>
        /// The connection is found through the system alias of the first view's data provider. The
        /// connection's Java template URL has its _AO_TEMPLATE_DUMMY_ placeholder replaced by the
        /// template name. Example: "...TEMPLATE=_AO_TEMPLATE_DUMMY_" with template "T1" becomes
        /// "...TEMPLATE=T1". The parameter name and value are added as two named properties only
        /// when both keys exist. Returns false when there is no connection or template URL.
        /// </summary>
        protected bool ExecuteJavaWebTemplateResult(ProviderRRIResultProperties rriResultProperties)
        {
            var dataProvider = CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);

            var bwConnection = GetBwConnection(dataProvider);

            if (bwConnection != null)
            {
                var url = bwConnection.JavaWebTemplateUrl;
                if (url != null)
                {
                    var properties = rriResultProperties.getProperties();
                    url = url.Replace("_AO_TEMPLATE_DUMMY_", properties.getProperty("JAVA_WEB_TEMPLATE"));
                    if (properties.containsKey("RRI_PARAMETER_NAME") && properties.containsKey("RRI_PARAMETER_VALUE"))
                    {
                        url += "&RRI_PROPERTY_LIST-NAMED_PROPERTY_1-NAME=RRI_PARAMETER_NAME";
                        url += "&RRI_PROPERTY_LIST-NAMED_PROPERTY_1-VALUE=" + properties.getProperty("RRI_PARAMETER_NAME");
                        url += "&RRI_PROPERTY_LIST-NAMED_PROPERTY_2-NAME=RRI_PARAMETER_VALUE";
                        url += "&RRI_PROPERTY_LIST-NAMED_PROPERTY_2-VALUE=" + properties.getProperty("RRI_PARAMETER_VALUE");
                    }
                    return ExecuteUrlResult(url);
                }
            }

            return false;
        }

        /// <summary>
        /// Works like the Java variant but starts from the ABAP template URL and adds the parameter
        /// as VAR_NAME and VAR_VALUE.
        /// </summary>
        protected bool ExecuteAbapWebTemplateResult(ProviderRRIResultProperties rriResultProperties)
        {
            var dataProvider = CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);

            var bwConnection = GetBwConnection(dataProvider);

            if (bwConnection != null)
            {
                var url = bwConnection.AbapWebTemplateUrl;
                if (url != null)
                {
                    var properties = rriResultProperties.getProperties();
                    url = url.Replace("_AO_TEMPLATE_DUMMY_", properties.getProperty("ABAP_WEB_TEMPLATE"));
                    if (properties.containsKey("RRI_PARAMETER_NAME") && properties.containsKey("RRI_PARAMETER_VALUE"))
                    {
                        url += "&VAR_NAME=" + properties.getProperty("RRI_PARAMETER_NAME");
                        url += "&VAR_VALUE=" + properties.getProperty("RRI_PARAMETER_VALUE");
                    }
                    return ExecuteUrlResult(url);
                }
            }

            return false;
        }

        /// <summary>
        /// Stores the context for ExecuteCommand and RefreshValueList. Receivers are read only from
        /// the query view of the first view, never from a cell. Nothing is rebuilt while the active
        /// application has refresh paused. When a guard fails, Values keeps its previous entries,
        /// but the command is disabled and hidden from the context menu.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {   
            bool enabled = false;
            bool visibleInContextMenu = false;
            CommandContext = commandContext;

            if (commandContext != null && CrSession.Instance.ActiveApplication != null && !(CrSession.Instance.ActiveApplication.IsRefreshPaused)
                && commandContext?.Views.Count > 0)
            {
                ISender sender = null;

                var query = CrTypes.Instance.TryGetCrQueryView(commandContext.FirstView.ModelObject);
                if (query?.QueryView != null)
                {
                    sender = query.QueryView;
                }
                if (sender != null)
                {
                    CreateValueList(sender);
                    // Enabled and visible only when the query view offers at least one receiver.
                    enabled = Values.Count > 0;
                    visibleInContextMenu = enabled;
                }
            }

            Enabled = enabled;
            VisibleInContextMenu = visibleInContextMenu;
        }

        /// <summary>
        /// Replaces Values with one entry per IReceiver found in the sender's Java list; other
        /// items are skipped. The change event fires even when the list is null, leaving Values
        /// empty.
        /// </summary>
        protected void CreateValueList (ISender sender)
        {
            if (sender != null)
            {
                Values.Clear();

                java.util.List rriReceivers = sender.getRRIReceivers();
                if (rriReceivers != null)
                {
                    java.util.Iterator iterator = rriReceivers.iterator();
                    while (iterator.hasNext())
                    {
                        IReceiver rriReceiver = iterator.next() as IReceiver;
                        if (rriReceiver != null)
                        {
                            string text = rriReceiver.getText();
                            // An empty text falls back to the technical name in brackets, for
                            // example "[ZREP]".
                            if (String.IsNullOrEmpty(text))
                            {
                                text = "[" + rriReceiver.getName() + "]";
                            }
                            CoCommandValue value = new CoCommandValue(text, rriReceiver);
                            Values.Add(value);
                        }
                    }
                }
                OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
            }
        }

        /// <summary>
        /// Does nothing while the list is empty. With a first view, the list is rebuilt from the
        /// more specific sender found by DetermineSender, but only if the context also has a query
        /// view. When no sender is found, the event fires and Values is left as it is. Without a
        /// first view, the list is cleared.
        /// </summary>
        public void RefreshValueList()
        {
            if (Values.Count == 0)
            {
                return;
            }

            if (CommandContext?.FirstView != null)
            {
                // Fetch the sender
                ISender sender = DetermineSender(CommandContext.FirstView);
                if (sender != null)
                {
                    // Re-create the receiver values based on the given sender
                    if (CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject)?.QueryView is ISender)
                    {
                        CreateValueList(sender);
                    }
                }
                else
                {
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
                }
            }
            else
            {
                Values.Clear();
                OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
            }
        }

        /// <summary>
        /// Returns an empty string when no connection is found or no ticket is created, and
        /// ExecuteUrlResult treats that as failure.
        /// </summary>
        private string GetReentranceTicket(string systemId)
        {
            var bwConnection = GetBwConnection(systemId);

            TraceLog.Debug($@"Using BW Connection '{bwConnection?.SystemInfo?.Alias}' with systemId '{systemId}' " + 
                           $@"to get a re-entrance ticket."); 
        
            return bwConnection?.CreateReentranceTicket(true) ?? string.Empty;
        }

        /// <summary>
        /// Candidate connections are those whose SystemId equals systemId; a null systemId matches
        /// none, which leads to the connection manager's default.
        /// </summary>
        private CrBwConnection GetBwConnection(string systemId)
        {
            //Determine all potential BW connections to give the re-entrance ticket from
            var connectionManager = CrSession.Instance.ConnectionManager;
            var potentialConnections = CrSession.Instance.ActiveConnectivityContext.ConnectionList.OfType<CrBwConnection>()
                                       .Where(c => systemId?.Equals(c.SystemInfo.SystemId) == true).ToList();

            if (potentialConnections.Count > 0)
            {
                //If the master connection is among them, prefer that.
                //Reasoning is that should be the same connection as is used for accessing the BICS server,
                //but be safe and give a re-entrance ticket from any connection that can logon
                //if the master is not among them.
                var master = CrSession.Instance.ActiveConnectivityContext.MasterSystemAlias;
                // Example: if connections A, B and C match and the master alias is B, B is used;
                // if the master alias is D, the last one, C, is used.
                var result = potentialConnections.FirstOrDefault(c => c.SystemInfo.Alias.Equals(master))
                             ?? potentialConnections.LastOrDefault();
                if (result != null)
                {
                    return result;
                }
            }

            // The cast yields null when the default connection is not a CrBwConnection.
            return connectionManager.GetDefaultConnection(systemId) as CrBwConnection;
        } 

        /// <summary>
        /// Looks up the connection by the system alias of the data provider's data source, passing
        /// a null alias if any link in that chain is missing.
        /// </summary>
        private CrBwConnection GetBwConnection(ICrDataProvider dataProvider)
        {
            var connectionManager = CrSession.Instance.ConnectionManager;
            var systemAlias = dataProvider?.DataSourceInfo?.SystemInfo?.Alias;
            return connectionManager.GetConnection(systemAlias) as CrBwConnection;
        }

        /// <summary>
        /// Try pattern: on failure the out value is null and the result is false, so callers keep
        /// the original sender.
        /// </summary>
        private bool TryGetQueryView(ICoSelectable commandContextView, out ISender queryView)
        {
            var query = CrTypes.Instance.TryGetCrQueryView(commandContextView.ModelObject);
            if (query?.QueryView != null)
            {
                queryView = query.QueryView;
                return true;
            }
            
            queryView = null;
            return false;
        }
    }
}
