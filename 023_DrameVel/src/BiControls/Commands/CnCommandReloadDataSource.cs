/*
 * Resets the data source of the first selected view's data provider as an undoable command, with
 * the actual change done by the CrCommandChangeDataSource base. ExecuteCommand can ask whether to
 * keep design rules and save the table design state XML. It also saves the query view's exceptions
 * by name and then runs the base command. After a successful run it clears the clipboard and
 * dragboard, puts the saved design state back and asks for a redisplay. It then resyncs
 * dimension-synchronized characteristics and copies the saved exception settings onto current
 * exceptions with the same name. UpdateVisibleState enables the command only when the context's
 * data provider has a ready query view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.utils;
using BiControls.WarningPrompt.Views;
using BiControls.WarningPrompt.ViewModels;

namespace BiControls.Commands
{
    [Serializable]
    public class CnCommandReloadDataSource : CrCommandChangeDataSource
    {
        /// <summary>
        /// Undo/redo label, with the data source name appended once ExecuteCommand has set
        /// NewDataSourceInfo.
        /// </summary>
        public override string UndoRedoDisplayText 
        { 
            get
            {
                if (NewDataSourceInfo != null)
                {
                    return string.Format("{0}: {1}", CoLanguageOptions.GetLocalizedText("mni.ResetDataSource", "Reset Data Source"), NewDataSourceInfo.Name);
                }
                return CoLanguageOptions.GetLocalizedText("mni.ResetDataSource", "Reset Data Source");
            }
        }

        protected override void Init()
        {
            // Registers the reload identifier with icon id -1 and the localized reset text.
            this.Init("dramevel.ip.bi.pioneer.core.command.reloadDs", -1, CoLanguageOptions.GetLocalizedText("mni.ResetDataSource", "Reset Data Source"));
        }

        /// <summary>
        /// The command starts disabled; UpdateVisibleState enables it once a data provider with a
        /// ready query view is in context.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.Visible = true;
            this.IsChanging = true;
            this.Enabled = false;
            this.IsUndoable = true;
            this.IsForcingExecution = true;  
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
        }

        public CnCommandReloadDataSource(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

        public CnCommandReloadDataSource(CoCommandBase iCommand) : base(iCommand) { }

        protected override bool ExecuteCommand()
        {
            // The first view's data provider decides what is reset; without one, nothing happens
            // and false is returned.
            ICrDataProvider lDp = CrTypes.Instance.TryGetDataProvider(this.CommandContext.FirstView.ModelObject);
            if (lDp != null)
            {
                // The provider's own current DataSourceInfo becomes the new data source for the
                // base command, so the same source is loaded again, with its RRI result properties
                // cleared first.
                this.DpKey = lDp.Key.StringValue;
                this.NewDataSourceInfo = lDp.DataSourceInfo;
                this.NewDataSourceInfo.RRIResultProperties = null;
                ITableDesignManager lTDManager = ((IModuleManager)lDp.CrQueryView.QueryView.getModuleManager()).getTableDesignManager();
                ITdNamedOperationCollection lModules = lTDManager.getOperations();
                string lDesignStateXml = string.Empty;
                // The user is asked only when the table design holds at least one operation; with
                // none, lDesignStateXml stays empty and no design state is restored later.
                if (lModules.size() > 0)
                {
                    using (var warningDialog = new WarningDialog())
                    {
                        var dataContext = new WarningDialogModel(true)
                        {
                            WarningText = CoLanguageOptions.GetLocalizedText("lbl.wbReSet.popup.Message", "You are going to reset the data source. Do you want to keep your Design Rules?")
                        };
                        warningDialog.DataContext = dataContext;
                        warningDialog.ShowDialog();
                        var dialogResult = dataContext.DialogResult;
                        // A null dialog result cancels the whole reset before the base command or
                        // any other change runs.
                        if (dialogResult == null)
                            return false;
                        dialogResult = dataContext.DialogResult;
                        // True keeps the design rules by taking the table design state XML now,
                        // before the base command runs.
                        if (dialogResult != null && (bool)dialogResult)
                        {
                            lDesignStateXml = lTDManager.getStateXml();
                        }
                    }
                }
                // Exceptions are taken before the reset so that RestoreExceptions can match them
                // back by name afterwards.
                List<CrException> lStoredExceptions = StoreExceptions(lDp);
                bool lExecutionResult = base.ExecuteCommand();
                if (lExecutionResult)
                {
                    // After a successful reset, clipboard and dragboard contents are dropped, as
                    // Undo and Redo also do.
                    base.CommandProcessor.CommandManager.Clipboard = null;
                    base.CommandProcessor.CommandManager.Dragboard = null;
                    if (!string.IsNullOrEmpty(lDesignStateXml))
                    {
                        // The provider is looked up again after the base command before the saved
                        // design state is applied to its table design manager; without saved XML,
                        // the earlier reference is kept for the redisplay.
                        lDp = CrTypes.Instance.TryGetDataProvider(this.CommandContext.FirstView.ModelObject);
                        lTDManager = ((IModuleManager)lDp.CrQueryView.QueryView.getModuleManager()).getTableDesignManager();
                        lTDManager.setStateXml(lDesignStateXml);
                    }
                    lDp.RaiseRedisplayNecessary();
                }

                // This runs whether or not the base command succeeded: a master resyncs each of
                // its dependents that has a characteristic, and a dependent resyncs itself.
                foreach (CrDimensionSyncCharacteristic syncChar in lDp.DimensionSynchronizationState.Characteristics.Values)
                {
                    if (syncChar.IsMaster)
                    {
                        foreach (CrDimensionSyncCharacteristic dependent in syncChar.Dependents)
                        {
                            if (dependent.CrQvCharacteristic != null)
                            {
                                dependent.CrQvCharacteristic.SyncWithMasterDimension();
                            }
                        }
                    }
                    else if (syncChar.IsDependent)
                    {
                        if (syncChar.CrQvCharacteristic != null)
                        {
                            syncChar.CrQvCharacteristic.SyncWithMasterDimension();
                        }
                    }
                }

                // Exception settings are restored after the dimension sync, also regardless of
                // lExecutionResult.
                RestoreExceptions(lDp, lStoredExceptions);

                return lExecutionResult;
            }

            return false;
        }

        /// <summary>
        /// Returns an empty list when the query view or its exceptions are missing; otherwise each
        /// IQvException is converted with TransferFromBICS and tagged with its name, the key
        /// RestoreExceptions matches on.
        /// </summary>
        private List<CrException> StoreExceptions(ICrDataProvider lDp)
        {
            List<CrException> lCrExceptions = new List<CrException>();
            if (lDp?.CrQueryView?.QueryView == null)
            {
                return lCrExceptions;
            }
            var lExceptions = lDp.CrQueryView.QueryView.getExceptions();
            if (lExceptions == null)
            {
                return lCrExceptions;
            }
            foreach (var exception in lExceptions.OfType<IQvException>())
            {
                var crException = dramevel.ip.bi.pioneer.core.models.exceptions.CrException.TransferFromBICS(lDp.CrQueryView, exception);
                crException.Name = exception.getName(); 
                lCrExceptions.Add(crException);
            }

            return lCrExceptions;
        }

        /// <summary>
        /// For each current exception, the first stored one with an ordinal-equal name gives its
        /// settings back via TransferToBICS. Current exceptions without a match are left as they
        /// are, stored ones without a match are dropped, and with duplicate names the first stored
        /// one wins.
        /// </summary>
        private void RestoreExceptions(ICrDataProvider lDp, List<CrException> storedCrExceptions)
        {
            if (storedCrExceptions.Count == 0)
            {
                return;
            }

            var lExceptions = lDp?.CrQueryView?.QueryView.getExceptions();
            if (lExceptions == null)
            {
                return;
            }

            foreach (var bicsException in lExceptions.OfType<IQvException>())
            {
                dramevel.ip.bi.pioneer.core.models.exceptions.CrException matchingCrException = storedCrExceptions.FirstOrDefault(x => string.CompareOrdinal(x.Name, bicsException.getName()) == 0);
                if (matchingCrException != null)
                {
                    dramevel.ip.bi.pioneer.core.models.exceptions.CrException.TransferToBICS(matchingCrException, bicsException);
                }
            }
        }

        /// <summary>
        /// Enabled and shown in the context menu only when a data provider is found and
        /// IsQueryViewReady is true; lEnable starts as true, so that check always runs.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnable = true;
            if (lEnable)
            {
                var dp = this.GetDataProviderFromContext(iCommandContext);
                lEnable = dp != null && dp.IsQueryViewReady();
            }

            this.Enabled = lEnable;
            this.VisibleInContextMenu = lEnable;
        }

        /// <summary>
        /// A null context or first view gives null. In the main command processor the provider is
        /// found through CrTypes; elsewhere the model object must itself be the provider.
        /// </summary>
        private ICrDataProvider GetDataProviderFromContext(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
            {
                return null;
            }
            if (iCommandContext.FirstView == null)
            {
                return null;
            }
            if (this.IsRunningInMainCommandProcessor())
            {
                return CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
            }
            return iCommandContext.FirstView.ModelObject as ICrDataProvider;
        }

        private bool IsRunningInMainCommandProcessor()
        {
            if (this.CommandProcessor == this.CommandProcessor.CommandManager.MainCommandProcessor)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Undo and Redo both drop clipboard and dragboard contents before delegating to the base.
        /// </summary>
        public override bool Undo()
        {
            base.CommandProcessor.CommandManager.Clipboard = null;
            base.CommandProcessor.CommandManager.Dragboard = null;
            return base.Undo();
        }

        public override bool Redo()
        {
            base.CommandProcessor.CommandManager.Clipboard = null;
            base.CommandProcessor.CommandManager.Dragboard = null;
            return base.Redo();
        }
    }
}
