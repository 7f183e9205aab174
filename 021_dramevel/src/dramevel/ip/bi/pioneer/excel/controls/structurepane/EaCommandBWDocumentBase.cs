using System;
using System.Collections.Generic;
using System.Linq;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;


namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    /// <summary>
    /// Base class for commands supporting B/W-Documents.
    /// </summary>
    [Serializable]
    public abstract class EaCommandBWDocumentBase : CoCommandBase
    {
        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        protected EaCommandBWDocumentBase(CoCommandProcessor iCommandProcessor)
          : base(iCommandProcessor)
        {
        }
        #endregion Construction

        /// <summary>
        /// Save comments.
        /// </summary>
        /// <param name="commandContext">The command context.</param>
        protected void SaveComments(CoCommandContext commandContext)
        {
            // this actually "saves" comments in case comments have been prepared before
            CoCommandBase cmdSaveComments = CommandProcessor.GetCommandClone(CoSharedConstants.COMMAND_SAVE_COMMENTS_BW, commandContext);
            // Runs a clone of the shared save-comments command with this context, so the command's
            // own state is not changed.
            CommandProcessor.DoExecuteCommand(cmdSaveComments);
        }

        /// <summary>
        /// Resets comments in data area.
        /// </summary>
        /// <param name="commandContext">The command context.</param>
        /// <param name="dataProvider">The data provider.</param>
        protected void ResetComments(CoCommandContext commandContext, ICrDataProvider dataProvider)
        {
            // dataProvider must not be null here, because it is dereferenced directly. A missing
            // model application yields a null data area and the reset is skipped.
            CrDataArea dataArea = TryGetModelApplication(commandContext)?.GetCreateDataArea(dataProvider.DataSourceInfo.SystemInfo);
            if (dataArea != null)
                // Only method in the dataaccess API to reset the BEx comments for a data area in memory.
                // Unfortunately reset data doesn't have memory access. Therefore, as of now 'fetchOnNextAccess' 
                // is false. Also there's no documentation for this parameter, but maybe it can also improve the 
                // situation related to the memory access resets anyway. No functional problems could be observed, 
                // though. 
                // Additionally, it's the only place, where the command DOC_RESET is accessible from our code.
                dataArea.BicsDataArea.resetData(IDataArea.ResetCommand.DOC_RESET );
        }

        /// <summary>
        /// Resets comments in data area.
        /// </summary>
        /// <param name="commandContext">The command context.</param>
        protected void ResetComments(CoCommandContext commandContext, List<string> dataProviderKeyList)
        {
            CrModelApplication m = TryGetModelApplication(commandContext);
            foreach (string dataProviderKey in dataProviderKeyList)
            {
                // A key that is unknown, or a model application that is missing, leaves a null
                // data area, and that key is skipped without error.
                ICrDataProvider dataProvider = m?.DataProviderManager.GetDataProvider(dataProviderKey);

                CrDataArea dataArea = m?.GetCreateDataArea(dataProvider?.DataSourceInfo?.SystemInfo);
                if (dataArea == null)
                    continue;
                // Only method in the dataaccess API to reset the BEx comments for a data area in memory.
                // Unfortunately reset data doesn't have memory access. Therefore, as of now 'fetchOnNextAccess' 
                // is false. Also there's no documentation for this parameter, but maybe it can also improve the 
                // situation related to the memory access resets anyway. No functional problems could be observed, 
                // though. 
                // Additionally, it's the only place, where the command DOC_RESET is accessible from our code.
                dataArea.BicsDataArea.resetData(IDataArea.ResetCommand.DOC_RESET);
            }
        }

        /// <summary>
        /// Returns the document application manager service associated with the system of the provided query view.
        /// Null will be returned in case there is no system associated with the query view.
        /// </summary>
        /// <param name="iQueryView">the query view to brake up</param>
        /// <returns>the document application manager service</returns>
        protected IDocumentApplicationManagerService GetDocumentApplicationManagerService(CrQueryView iQueryView)
        {
            // Null-propagation stops at a null query view, data provider or data source info and
            // passes a null system info on to TryGet.
            return EaSession.Instance.ActiveWbApplication.TryGetDocumentApplicationManagerService(iQueryView?.DataProvider?.DataSourceInfo?.SystemInfo);
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Visible = true;
            VisibleInContextMenu = Visible;
            // The command is always visible, and it is enabled only when CanExecute allows it.
            Enabled = this.CanExecute(iCommandContext);
        }

        public override bool CanExecute(object iParameter)
        {
            // The global support check comes first, so no context is inspected when documents are
            // not supported at all.
            if (CrDocumentApplicationService.IsBwDocumentsSupported() == false)
                return false;

            CoCommandContext commandContext = iParameter as CoCommandContext;
            if (commandContext == null)
                return false;

            CrQueryView queryView = TryGetQueryView(commandContext);
            if (queryView == null)
                return false;

            IQueryView iView = queryView.QueryView;
            if (iView == null)
                return false;

            // avoid call if iView is null
            return iView.supportsDocuments();
        }


        protected CrQueryView TryGetQueryView(CoCommandContext commandContext)
        {
            return TryGetDataProvider(commandContext)?.CrQueryView;
        }



        protected ICrDataProvider TryGetDataProvider(CoCommandContext commandContext)
        {
            // A null context or an empty views list returns null, which keeps FirstView from being
            // read.
            if (commandContext?.Views == null || commandContext.Views.Count == 0)
                return null;

            return CrTypes.Instance.TryGetDataProvider(commandContext.FirstView.ModelObject);
        }

        protected EaModelWbApplication TryGetModelApplication(CoCommandContext commandContext)
        {
            // Like TryGetDataProvider, a null context or an empty views list returns null. The
            // result is also null when the model application is not an EaModelWbApplication.
            if (commandContext?.Views == null || commandContext.Views.Count == 0)
                return null;

            return CrTypes.Instance.TryGetCrModelApplication(commandContext.FirstView.ModelObject) as EaModelWbApplication;
        }
    }
}
