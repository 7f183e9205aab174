/*
 * Provides shared helpers for workspace wizard commands in the Excel add-in: checking a selected
 * range for visible state, posting messages, building the wizard step list and inserting a query
 * at a chosen place. InsertQuery turns the wizard's destination into a target range, either a new
 * sheet or an address on the active sheet. It runs a cloned insert-query command against that
 * range, then finds the resulting data provider by key and moves row characteristics onto the
 * column axis. The mNewSheetId field is shared across calls on one instance, so later inserts into
 * new sheets reuse the first new sheet's id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.workspaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.controls.workspaces;


namespace dramevel.ip.bi.pioneer.excel.commands.workspaces {
    /// <summary>Base class for workspace related excel commands.</summary>
    [Serializable]
    public abstract class EaCommandWorkspaceBase : CoCommandBase {
        protected abstract override void Init();

        /// <summary>
        /// Empty until the first New-destination insert records that sheet's PioneerSheetId; later
        /// inserts by the same instance write this id onto their new sheet instead.
        /// </summary>
        private string mNewSheetId;

        /// <summary>Constructor without Node</summary>
        /// <param name="iCommand">Command used for constructing.</param>
        public EaCommandWorkspaceBase(CoCommandBase iCommand) : base(iCommand) {
            AlwaysUpdate = true;
        }

        /// <summary>Constructor without Node</summary>
        /// <param name="iCommandProcessor">CommandProcessor whose commands are constructed or cloned.</param>
        public EaCommandWorkspaceBase(CoCommandProcessor iCommandProcessor) : base((ICoCommandProcessor) iCommandProcessor) {
            AlwaysUpdate = true;
        }

        /// <summary>
        /// Deternmines if the given range is appropriat for visible state
        /// </summary>
        /// <param name="iMultiRange"></param>
        /// <returns>true if appropriat</returns>
        protected bool IsRangeValidForVisibleState(EaMultiRange iMultiRange) {
            // A null or empty range list can never qualify.
            if (iMultiRange == null || iMultiRange.RangeList.Count == 0) {
                return false;
            }

            // Only the first range is examined; any further ranges in the list are ignored.
            EaRange eaRange = iMultiRange.RangeList[0];
            // Sizes are inclusive of both corners, e.g. P at column 2 and Q at column 4 gives 1 +
            // 4 - 2 = 3 columns.
            int cols = 1 + eaRange.Q.Col - eaRange.P.Col;
            int rows = 1 + eaRange.Q.Row - eaRange.P.Row;

            // At least two columns and two rows are needed, so a single row such as A1:D1 (rows =
            // 1) is rejected.
            if (cols <= 1 || rows <= 1) {
                return false;
            }

            // The top-left cell must hold a value; an empty corner cell fails the check.
            return eaRange.GetXlRange().GetCell(0,0).Value2 != null;
        }

        /// <summary>
        /// Create an info message and add it to messenger
        /// </summary>
        /// <param name="iInfo">String containinf info text</param>
        protected void CreateMessage(string iInfo) {
            // The message is always posted with the Success type, whatever the text says.
            CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Success, iInfo);
            CrSession.Instance.Messenger.Add(config);
        }

        protected String InsertQuery(CnWorkspaceWizardResult iWizardResult) {
            EaModelWbApplication wbApp = EaSession.Instance.ActiveWbApplication;
            EaRange lRangeToLoad = null;

            // A destination other than New or Current leaves the range null, so the method returns
            // null without running a command.
            switch (iWizardResult.Destination) {
                case CnDestination.New:

                    // With the workbook structure protected no sheet is added, an error message is
                    // posted and the range stays null.
                    if (wbApp.Workbook.ProtectStructure) {
                        int msgid = 103023;
                        CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, msgid));
                    } else {
                        // Event handling is suppressed while the sheet is added; the finally block
                        // restores the previous flag even if adding or the stored-exception check
                        // throws.
                        bool ignoreEvents = EaSession.Instance.IgnoreEvents;
                        EaSession.Instance.IgnoreEvents = true;
                        IWorksheet lNewSheet = null;
                        try {
                            lNewSheet = wbApp.Workbook.Worksheets.Add();
                            EaSession.Instance.CheckThrowStoredException();
                        } finally {
                            EaSession.Instance.IgnoreEvents = ignoreEvents;
                        }

                        EaWorksheet wrkSheet = (EaWorksheet) wbApp.ItemManager.CheckCreateContainer(lNewSheet);
                        // The first insert records the new sheet's id; every later one overwrites
                        // the new sheet's id with the recorded one.
                        if (String.IsNullOrEmpty(mNewSheetId)) {
                            mNewSheetId = wrkSheet.PioneerSheetId;
                        } else {
                            wrkSheet.PioneerSheetId = mNewSheetId;
                        }

                        // The id lookup is rebuilt because the sheet's id may just have been
                        // replaced.
                        wrkSheet.ModelWbApplication.ItemManager.RebuildSheetsById();

                        lRangeToLoad = new EaRange();
                        // The query is loaded starting at the new sheet's top-left cell, addressed
                        // as zero-based (0, 0).
                        lRangeToLoad.CreateFromXlRange(lNewSheet.GetCells().GetCell(0, 0), wbApp);

                    }
                    break;
                case CnDestination.Current:

                    lRangeToLoad = wbApp.GetRangeFromAddress(iWizardResult.RangeString);

                    String lInvalid = CoLanguageOptions.GetLocalizedText("msg.wsp.invalidrange", "Invalid range selected");
                    if (lRangeToLoad == null) {
                        CreateMessage(lInvalid);
                    } else {
                        // A range on a sheet other than the active one is rejected and cleared; if
                        // its worksheet information is missing, the check is skipped and the range
                        // is kept.
                        if (lRangeToLoad.Worksheet != null && lRangeToLoad.Worksheet.Worksheet != null &&
                            wbApp.Workbook.ActiveSheet.Name != lRangeToLoad.Worksheet.Worksheet.Name) {
                            CreateMessage(lInvalid);
                            lRangeToLoad = null;
                        }
                    }
                    break;
            }

            String dpKey = null;
            if (lRangeToLoad != null) {
                // If the cloned command is not an EaCommandInsertSourceAndTable, or the provider
                // config or its workspace is missing, nothing is inserted and null is returned.
                EaCommandInsertSourceAndTable lCmd = CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.insertQuery") as EaCommandInsertSourceAndTable;
                if (lCmd != null && iWizardResult.ProviderConfig != null && iWizardResult.ProviderConfig.Workspace != null) {
                    string iTechName;
                    // A composite config supplies its query's technical name and the source type
                    // "Query"; any other config supplies its own technical name and the type
                    // "Cube".
                    CrProviderCompositeConfig compConfig = iWizardResult.ProviderConfig as CrProviderCompositeConfig;
                    if (compConfig != null) {
                        iTechName = compConfig.GetQueryTechnicalName();
                    } else {
                        iTechName = iWizardResult.ProviderConfig.GetTechnicalName();
                    }

                    IDataSourceInfo dataSourceInfo = new CoDataSourceInfo(iTechName);
                    ISystemInfo systemInfo = iWizardResult.ProviderConfig.Workspace.Connection.SystemInfo;
                    if (systemInfo != null) {
                        // The command receives its own clone of the connection's system info
                        // rather than the connection's object.
                        dataSourceInfo.SystemInfo = systemInfo.Clone() as ISystemInfo;
                    }

                    if (compConfig != null) {
                        dataSourceInfo.Type = "Query";
                    } else {
                        dataSourceInfo.Type = "Cube";
                    }

                    lCmd.RequestedRange = lRangeToLoad;
                    lCmd.DataSourceInfo = dataSourceInfo;
                    lCmd.IsForcingExecution = true;
                    CommandProcessor.DoExecuteCommand(lCmd);

                    // The provider is looked up by the key the executed command produced; if none
                    // is found, the user sees a message box and null is returned.
                    ICrDataProvider lCMqDataProvider = wbApp.DataProviderManager.GetDataProvider(lCmd.DpKey);
                    if (lCMqDataProvider != null) {
                        dpKey = lCMqDataProvider.Key.StringValue;
                        if (lCMqDataProvider.CrQueryView != null) {
                            AddDimensionsToDrilldown(lCMqDataProvider.CrQueryView, compConfig);
                        }
                    } else {
                        MessageBox.Show("Query could not be created: " + iTechName);
                    }
                }
            }

            return dpKey;
        }

        private void AddDimensionsToDrilldown(CrQueryView iCrQueryView, CrProviderCompositeConfig iCompConfig) {
            CrQvAxis lRowsAxis = iCrQueryView.GetAxis(CrQvAxis.AxisEnum.ROWS);
            CrQvAxis lColumnAxis = iCrQueryView.GetAxis(CrQvAxis.AxisEnum.COLUMNS);
            List<CrQvCharacteristic> lCharsRows = new List<CrQvCharacteristic>();
            IUnmodifiableList lExistingAxisVars = lRowsAxis.Axis.getCharacteristicsExt();
            for (int j = 0; j < lExistingAxisVars.size(); j++) {
                if (lExistingAxisVars.get(j) is IQvCharacteristic iQvCharacteristic) {
                    lCharsRows.Add(iCrQueryView.GetCharacteristic(iQvCharacteristic));
                }
            }

            if (iCompConfig == null) {
                lColumnAxis.AddToAxis(lCharsRows);
                return;
            }

            // Only the first part provider's columns are used for matching.
            foreach (ICrColumnInfo columnInfo in iCompConfig.PartProviders[0].ColumnInfos) {
                if (!columnInfo.IsKeyFigure) {
                    foreach (var characteristic in lCharsRows) {
                        if (characteristic.GetName().Contains("@" + columnInfo.Name.ToUpper())) {
                            lColumnAxis.AddToAxis(new List<CrQvCharacteristic> { characteristic });
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the same steps with the back button of the workspace step left enabled.
        /// </summary>
        protected virtual List<ICnWsWizardStep> CreateWizardStepsList(string iTitlePrefix) {
            return CreateWizardStepsList(iTitlePrefix, false);
        }

        /// <summary>
        /// Returns the connection step followed by the workspace step, each titled with the prefix
        /// and a localized header.
        /// </summary>
        protected virtual List<ICnWsWizardStep> CreateWizardStepsList(string iTitlePrefix, bool iDisableBackButtonInGetWorkSpaceControl) {
            List<ICnWsWizardStep> lWizardStepList = new List<ICnWsWizardStep>();
            string lTitle = iTitlePrefix + CoLanguageOptions.GetLocalizedText("msg.wsp.openconnctrlheader", "Target Connection");
            CnWsOpenConnectionsControl lOpenConnectionsControl = new CnWsOpenConnectionsControl("WsOpenConnectionsControl", lTitle);
            lWizardStepList.Add(lOpenConnectionsControl);

            lTitle = iTitlePrefix + CoLanguageOptions.GetLocalizedText("msg.wsp.getwspctrlheader", "Target Workspace");
            CnWsGetWorkspaceControl lGetWorkspaceControl = new CnWsGetWorkspaceControl("CnWsGetWorkspaceControl", lTitle);
            lGetWorkspaceControl.DisableBackButton = iDisableBackButtonInGetWorkSpaceControl;
            lWizardStepList.Add(lGetWorkspaceControl);
            return lWizardStepList;
        }

        /// <summary>
        /// Adds the destination step at the end of the given list, titled with the prefix and a
        /// localized "Location" header.
        /// </summary>
        protected void AppendDestinationStep(List<ICnWsWizardStep> iWizardStepList, bool iIsComposite, string iTitlePrefix) {
            string lTitle = iTitlePrefix + CoLanguageOptions.GetLocalizedText("msg.wsp.getwspdest", "Location");

            EaDestinationConfigControl lDestConfigControl = new EaDestinationConfigControl("DestinationConfigControl", lTitle);
            iWizardStepList.Add(lDestConfigControl);
        }
    }
}
