/*
 * Saves comments through the BW document API. It asks each data provider's data area to save with
 * DOC_SAVE, and warns the user about providers whose query view holds comments but has no document
 * support. Data providers without a query view are skipped in both execution and enablement.
 * UpdateVisibleState enables the command only when at least one provider's query view already has
 * documents. It also sets IsChanging, which the BIP load and save commands do not.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Command to save comments entered in the BW plugin 
    /// </summary>
    [Serializable]
    public class CrCommandSaveBWComments : CoCommandBase
    {
        #region Member Functions

        /// <see cref="CoCommandBase" />
        public CrCommandSaveBWComments(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        /// <see cref="CoCommandBase" />
        public CrCommandSaveBWComments(CoCommandBase iCommand)
            : base(iCommand)
        { }

        /// <see cref="ICoCommand" />
        public override bool Undo()
        {
            return false;
        }

        /// <see cref="ICoCommand" />
        public override bool Redo()
        {
            return false;
        }

        /// <see cref="CrCommandSaveBWComments" />
        protected override bool ExecuteCommand()
        {
            // Assumes the command context has a first view; only the model application is
            // null-checked.
            CrModelApplication crModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);

            if (crModelApplication == null)
            {
                return false;
            }

            List<string> notSavedDataProviders = new List<string>();
            foreach (ICrDataProvider dataProvider in crModelApplication.DataProviderManager)
            {
                if (dataProvider.CrQueryView != null)
                {
                    // A provider without document support goes on the warning list only if it
                    // holds comments. With zero comments it falls to the else branch and still
                    // triggers a save on its data area.
                    if (!dataProvider.CrQueryView.QueryView.supportsDocuments() && dataProvider.Comments.Count > 0)
                    {
                        // document does not support document API -> cannot save comments
                        notSavedDataProviders.Add(dataProvider.GetDescriptionWithKey());
                    }
                    else
                    {
                        // The data area is fetched or created for the provider's system; a null
                        // result skips the save for that provider without a warning.
                        CrDataArea dataArea = crModelApplication.GetCreateDataArea(dataProvider.DataSourceInfo.SystemInfo);
                        if (dataArea != null)
                        {
                            // Sets an active command to the workbook, that enables the workbook call the Save method called when the document is saved (by the user or automatically).
                            // The Save method handles the comments being persisted.
                            dataArea.BicsDataArea.saveData(dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea.SaveCommand.DOC_SAVE);
                        }
                    }
                }
            }

            if (notSavedDataProviders.Count > 0)
            {
                string notSavedDataProvidersAsString = String.Empty;
                // Joins the names with ", " and no trailing separator. For example, "A", "B" and
                // "C" become "A, B, C".
                for (int i = 0; i < notSavedDataProviders.Count; i++)
                {
                    notSavedDataProvidersAsString += notSavedDataProviders[i];
                    if (i < notSavedDataProviders.Count - 1)
                    {
                        notSavedDataProvidersAsString += ", ";
                    }
                }

                string message;
                // The singular or plural message is chosen by the number of names, and the joined
                // names are passed as the text's format argument.
                if (notSavedDataProviders.Count == 1)
                {
                    message = CoLanguageOptions.GetLocalizedText("msg.MissingCommentsSupport1", "Comments cannot be saved for data source: '{0}'. The corresponding system does not support comments.",
                                                                 notSavedDataProvidersAsString);
                }
                else
                {
                    message = CoLanguageOptions.GetLocalizedText("msg.MissingCommentsSupport2", "Comments cannot be saved for data sources: '{0}'. The corresponding systems do not support comments.",
                                                                 notSavedDataProvidersAsString);
                }

                // The warning is posted, but the command still returns true because the other
                // providers were handled.
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, message), null);
            }

            return true;
        }

        /// <see cref="ICoCommand" />
        public override void UpdateVisibleState(CoCommandContext iContext)
        {
            Visible = true;
            Enabled = false;
            // Null-conditional access passes null when the context or its first view is missing;
            // the command then stays disabled.
            CrModelApplication modelApplication = CrTypes.Instance.TryGetCrModelApplication(iContext?.FirstView?.ModelObject);
            if (modelApplication == null)
            {
                return;
            }
            foreach (ICrDataProvider dataProvider in modelApplication.DataProviderManager)
            {
                // Only hasDocuments is checked here, not supportsDocuments. The first provider
                // whose query view has documents enables the command and ends the scan.
                if (dataProvider.CrQueryView?.QueryView.hasDocuments() == true)
                {
                    Enabled = true;
                    return;
                }
            }
        }

        /// <see cref="CoCommandBase" />
        protected override void Init()
        {
            Init(CoSharedConstants.COMMAND_SAVE_COMMENTS_BW, 0, CoLanguageOptions.GetLocalizedText("cmd.SaveCommentsBW", "Save BW Comments", Array.Empty<object>()));
        }

        /// <see cref="CoCommandBase" />
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;

            Visible = true;
            Enabled = true;
            IsForcingExecution = true;
            ForceUpdateCommandState = true;
            IsSyncComments = true;
            IsChanging = true;
        }

        #endregion Member Functions
    }
}
