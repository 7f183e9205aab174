/*
 * Saves a document filter string on one named data provider, or on all providers of the workbook
 * model, after letting the user save or reset unsaved comments. ExecuteCommand gets the model
 * application from the command context and collects providers whose system has changed comments.
 * If there are any, it shows a save/reset/cancel dialog, and cancel stops the command before
 * anything is saved. It then sorts each target provider by outcome and restarts the providers that
 * saved successfully, all in one call. Providers that failed are reported as warnings grouped by
 * failure kind. Callers set DocumentFilter and DataProvider before execution.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    [Serializable]
    public class EaCommandSaveBWDocumentFilter : EaCommandBWDocumentBase
    {
        public EaCommandSaveBWDocumentFilter(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Undo and Redo do nothing and report failure, which matches IsUndoable being set to false
        /// in Init.
        /// </summary>
        public override bool Undo()
        {
            return false;
        }

        public override bool Redo()
        {
            return false;
        }

        protected override void Init()
        {
            // Passes icon id 0 and localized text with an English fallback.
            Init(CoSharedConstants.COMMAND_SAVE_DOC_FILTER, 0, CoLanguageOptions.GetLocalizedText("cmd.SaveDocFilter", "Save Document Filter"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // The command is marked context dependent, visible, enabled, forced to execute and not
            // undoable, with comment syncing and the changing flag turned on.
            IsContextDependent = true;
            Visible = true;
            Enabled = true;
            IsForcingExecution = true;
            ForceUpdateCommandState = true;
            IsUndoable = false;
            IsSyncComments = true;
            IsChanging = true;
        }

        /// <summary>
        /// Text set on each target provider as its filter candidate just before SaveDocumentFilter
        /// is called; it is passed through unchanged.
        /// </summary>
        public string DocumentFilter
        {
            get;
            set;
        }

        /// <summary>
        /// Key of a single target provider; null or empty means every provider in the manager is
        /// processed.
        /// </summary>
        public string DataProvider
        {
            get;
            set;
        }

        protected override bool ExecuteCommand()
        {
            // Without a model application no dialog is shown and the command reports failure.
            EaModelWbApplication eaModelWbApplication = TryGetModelApplication(CommandContext);
            if (null == eaModelWbApplication)
            {
                return false;
            }

            var changedDataProviders = new List<string>();
            if (string.IsNullOrEmpty(DataProvider))
            {
                foreach (ICrDataProvider dataProvider in eaModelWbApplication.DataProviderManager)
                {
                    if (eaModelWbApplication.HasChangedComments(dataProvider.DataSourceInfo.SystemInfo))
                    {
                        changedDataProviders.Add(dataProvider.Key.StringValue);
                    }
                }
            }
            else
            {
                ICrDataProvider dataProvider = eaModelWbApplication.DataProviderManager.GetDataProvider(DataProvider);
                // An unknown key adds nothing here; the same key is later reported as unsupported
                // under its raw value.
                if (dataProvider != null && eaModelWbApplication?.HasChangedComments(dataProvider.DataSourceInfo.SystemInfo) == true)
                {
                    changedDataProviders.Add(dataProvider.Key.StringValue);
                }
            }

            if (changedDataProviders.Count > 0)
            {
                string messageText = CoLanguageOptions.GetLocalizedText("msg.UnsavedComments", "Comments not saved. Do you want to save all comments?");
                string btnSaveText = CoLanguageOptions.GetLocalizedText("btn.Save", "Save");
                string btnResetText = CoLanguageOptions.GetLocalizedText("btn.Reset", "Reset");

                var showClosingDialog = EaSession.Instance.ShowClosingDialog;
                showClosingDialog.Show(messageText, btnSaveText, btnResetText, true);

                // Cancel aborts the whole command, so no filter is saved and false is returned.
                if (showClosingDialog.IsCancelSelected())
                {
                    return false;
                }

                // Save stores all comments, while Close (the Reset button) resets only the
                // collected providers; if neither is selected, execution simply continues.
                if (showClosingDialog.IsSaveSelected())
                {
                    SaveComments(CommandContext);
                }
                else if (showClosingDialog.IsCloseSelected())
                {
                    ResetComments(CommandContext, changedDataProviders);
                }
            }

            // Each processed provider ends up in at most one of these lists; a successful save
            // goes to the restart list.
            var restartDataProviders = new List<string>();
            var unsupportedDataProviders = new List<string>();
            var undefinedDocumentStores = new List<string>();

            if (string.IsNullOrEmpty(DataProvider))
            {
                foreach (ICrDataProvider crDataProvider in eaModelWbApplication.DataProviderManager)
                {
                    // Checks run in order: missing document support (listed by key), then no
                    // assigned document application, then a failed save (listed by description
                    // with key). The unsupported list can therefore mix plain keys and
                    // descriptions.
                    if (!CrDocumentApplicationService.IsBwDocumentsSupported(crDataProvider))
                    {
                        unsupportedDataProviders.Add(crDataProvider.Key.StringValue);
                        continue;
                    }
                    var documentApplication = CrDocumentApplicationService.TryGetAssignedDocumentApplication(crDataProvider);
                    if (documentApplication == null)
                    {
                        undefinedDocumentStores.Add(crDataProvider.Key.StringValue);
                        continue;
                    }
                    crDataProvider.SetDocumentFilterCandidate(DocumentFilter);

                    if (crDataProvider.SaveDocumentFilter())
                    {
                        restartDataProviders.Add(crDataProvider.Key.StringValue);

                        // After a successful save, the data area of the provider's system gets a
                        // document save; if the lookup yields null this is skipped, but the
                        // provider is still restarted.
                        eaModelWbApplication.GetCreateDataArea(crDataProvider.DataSourceInfo.SystemInfo)?.BicsDataArea
                              .saveData(dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea.SaveCommand.DOC_SAVE);
                    }
                    else
                    {
                        unsupportedDataProviders.Add(crDataProvider.GetDescriptionWithKey());
                    }
                } // foreach
            }
            else
            {
                // The single-provider path skips the support and document-store checks, so every
                // failure, including an unknown key, lands in the unsupported list.
                ICrDataProvider crDataProvider = eaModelWbApplication.DataProviderManager.GetDataProvider(DataProvider);

                crDataProvider?.SetDocumentFilterCandidate(DocumentFilter);

                if (crDataProvider != null && crDataProvider.SaveDocumentFilter())
                {
                    restartDataProviders.Add(crDataProvider.Key.StringValue);

                    eaModelWbApplication.GetCreateDataArea(crDataProvider?.DataSourceInfo.SystemInfo)?.BicsDataArea
                      .saveData(dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea.SaveCommand.DOC_SAVE);
                }
                else
                {
                    unsupportedDataProviders.Add(crDataProvider != null ? crDataProvider.GetDescriptionWithKey() : DataProvider);
                }
            }

            if (restartDataProviders.Count > 0)
            {
                // Restarts happen once, after all saves, rather than inside the loop.
                eaModelWbApplication.RestartDps(restartDataProviders);
            }

            if (unsupportedDataProviders.Count > 0)
            {
                // Singular or plural text is picked by count; for example two entries "A" and "B"
                // use msg.MissingDocFilterSupport2 with "A, B".
                var tId = unsupportedDataProviders.Count == 1
                    ? "msg.MissingDocFilterSupport1"
                    : "msg.MissingDocFilterSupport2";

                var fallback = unsupportedDataProviders.Count == 1
                    ? "Document Filter cannot be saved for data source: '{0}'. The corresponding system does not support comments."
                    : "Document Filter cannot be saved for data sources: '{0}'. The corresponding systems do not support comments.";

                ShowWarningMessage(unsupportedDataProviders, tId, fallback);
            }

            if (undefinedDocumentStores.Count > 0)
            {
                var tId = undefinedDocumentStores.Count == 1
                    ? "msg.MissingDocFilterSupport3"
                    : "msg.MissingDocFilterSupport4";

                var fallback = undefinedDocumentStores.Count == 1
                    ? "Document Filter cannot be saved for data source: '{0}'. Document Store not set."
                    : "Document Filter cannot be saved for data sources: '{0}'. Document Store not set.";

                ShowWarningMessage(undefinedDocumentStores, tId, fallback);
            }

            // Reports success even when warnings were shown or nothing was saved.
            return true;
        }

        private void ShowWarningMessage(List<string> dpList, string messageText, string fallbackText)
        {
            // Tokenize DP list
            var dpListString = string.Empty;
            // Joins the entries with ", " and no trailing separator, so ["A","B","C"] becomes "A,
            // B, C" and an empty list gives an empty string.
            for (int i = 0; i < dpList.Count; i++)
            {
                dpListString += dpList[i];
                if (i < dpList.Count - 1)
                {
                    dpListString += ", ";
                }
            }

            // The joined list fills the {0} placeholder of the localized or fallback text.
            var message = CoLanguageOptions.GetLocalizedText(messageText, fallbackText, dpListString);

            // The warning is queued on the session messenger, with null as the second argument.
            CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, message), null);
        }

        /// <summary>
        /// The command stays visible and enabled no matter what the context holds.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iContext)
        {
            Visible = true;
            Enabled = true;
        }
    }
}
