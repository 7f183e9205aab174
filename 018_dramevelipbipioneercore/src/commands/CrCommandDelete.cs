/*
 * Deletes selected model items, planning function usages, planning sequence usages, item
 * containers and data providers, and keeps enough to restore or repeat the deletion.
 * ExecuteCommand takes DeleteList, or derives it from the selected views when it is empty, expands
 * it with dependent models and sorts it by kind. It then deletes items, function usages, sequence
 * usages and containers in that order, and finally hands data providers to a
 * CrVarContextChangeCommandHelper, with workbook protection lifted and inside the application's
 * document-change notifications. Before an item, function or sequence is deleted, its XML goes
 * into string lists that Undo reads back. Model keys and type names are kept so Redo can look the
 * models up again and rerun ExecuteCommand with mIsRedo set, which keeps the stored lists.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Interfaces.Excel;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandDelete : CoCommandBase
    {
        #region Fields

        /// <summary>
        /// Not serialized; it is set to null at the end of each execution, so every run needs
        /// either a freshly filled list or a selection in the command context.
        /// </summary>
        [NonSerialized]
        private List<ICrModel> mDeleteList;
        
        // undodelete
        protected List<string> mUndoItemList = new List<string>();
        /// <summary>
        /// Together with mUndoItemList, these hold one XML string per deleted object, in the order
        /// Undo restores them; as plain strings they are serialized with the command, unlike the
        /// model references.
        /// </summary>
        protected List<string> mUndoFunctionList = new List<string>();
        protected List<string> mUndoSequenceList = new List<string>();
        /// <summary>
        /// Key and assembly-qualified type name of each deleted item, data provider, function usage
        /// and sequence usage; containers are not recorded.
        /// </summary>
        private List<CoModelFactoryInfo> mRedoInfoList = new List<CoModelFactoryInfo>();

        /// <summary>
        /// Not serialized; a first execution creates it, and Redo and Undo reuse it for the
        /// data-provider part.
        /// </summary>
        [NonSerialized]
        protected CrVarContextChangeCommandHelper mVarContextChangeHelper;
        /// <summary>
        /// True only while Redo runs ExecuteCommand; it keeps the lists from being reset and the
        /// XML lists from being refilled, and switches the data-provider step to the helper's Redo.
        /// </summary>
        protected bool mIsRedo;

        /// <summary>
        /// Backs IsUndoable; ExecuteCommand clears it when nothing was recorded, so an empty
        /// deletion does not report itself as undoable.
        /// </summary>
        private bool mPrepareForUndo = true;

        [Serializable]
        private class DpUndoInfo
        {
            private string mXml;
            private bool mSyncRequested;

            public bool SyncRequested
            {
                get => mSyncRequested;
                set => mSyncRequested = value;
            }

            public string Xml
            {
                get => mXml;
                set => mXml = value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Never returns null: a missing list is created empty on first read.
        /// </summary>
        public List<ICrModel> DeleteList
        {
            get
            {
                if (mDeleteList == null)
                {
                    mDeleteList = new List<ICrModel>();
                }
                return mDeleteList;
            }
            set { mDeleteList = value; }
        }

        public bool PrepareForUndo
        {
            get => mPrepareForUndo;
            set { mPrepareForUndo = value; }
        }

        /// <summary>
        /// Callers read PrepareForUndo here, whatever Init assigned.
        /// </summary>
        public override bool IsUndoable => PrepareForUndo;

        #endregion

        #region Methods

        #region Contructors

        public CrCommandDelete(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        #endregion

        #region Protected Methods

        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.Delete", "Delete");
            Init("dramevel.ip.bi.pioneer.core.commands.delete", -1, text);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        protected override bool ExecuteCommand()
        {
            #region Build undo commands

            bool result = false;
            XmlWriter xmlOutWriter = null;
            XmlWriterSettings xmlWriterXsmlWriterSettings = new XmlWriterSettings();
            string xmlString = null;

            // A first run starts all undo and redo state afresh, with a helper bound to the
            // session's active application; a redo keeps what the first run captured.
            if (!mIsRedo)
            {
                mRedoInfoList = new List<CoModelFactoryInfo>();
                mUndoItemList = new List<string>();
                mUndoFunctionList = new List<string>();
                mUndoSequenceList = new List<string>();
                mVarContextChangeHelper = new CrVarContextChangeCommandHelper(CrSession.Instance.ActiveApplication);
            }

            List<ICrModel> lDeleteList = DeleteList;
            // When no caller filled DeleteList, the selection in the command context decides what
            // is deleted.
            if (lDeleteList != null && lDeleteList.Count < 1)
            {
                FindDeleteLists(lDeleteList, CommandContext);
            } // END: Fallback for when DeleteList isn't filled

            if (lDeleteList.Count > 0)
            {
                // The first model's application is used for sorting, serializing and the change
                // notifications of the whole run.
                CrModelApplication theApplication = lDeleteList[0].ModelApplication;

                ICrModel firstModel;
                if ((firstModel = lDeleteList[0]) != null)
                {
                    TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.DeleteUndoRedo", "Delete {0} '{1}'"
                      , firstModel.GetObjectType()
                      , firstModel.GetDisplayText());
                }

                List<ICrModel> lContainerList = new List<ICrModel>();
                List<ICrDataProvider> lDataproviderList = new List<ICrDataProvider>();

                List<ICrModel> lItemDeleteList = new List<ICrModel>();
                List<CrPlanningFunctionUsage> lFunctionDeleteList = new List<CrPlanningFunctionUsage>();
                List<CrPlanningSequenceUsage> lSequenceDeleteList = new List<CrPlanningSequenceUsage>();

                // Protection of the active workbook is lifted for the deletion and restored in the
                // finally block, including on the early return for shared grids.
                ICofWorkbook lWorkbook = CrCofGlobals.CofExcelApplication.ActiveWorkbook;
                var lProtectionHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(lWorkbook, true);
                lProtectionHelper.Unlock();

                theApplication.OnDocumentPrepareForChange();
                try
                {
                    // Runs before classification, so any dependent models it places into the list
                    // are deleted and recorded like selected ones.
                    CrModelBase.CollectAllDependentModels(lDeleteList);

                    // sort the deletelist in this way: first contains items
                    foreach (var lModel in lDeleteList)
                    {
                        // Each model goes into at most one list, tested in this order; models of
                        // none of these kinds are ignored, and containers get no redo entry.
                        if (lModel is CrModelItem)
                        {
                            lItemDeleteList.Add(lModel as ICrModel);

                            CoModelFactoryInfo lRedoInfo = new CoModelFactoryInfo(lModel.Key.StringValue, lModel.GetType().AssemblyQualifiedName);
                            mRedoInfoList.Add(lRedoInfo);
                        }
                        else if (lModel is CrItemContainer)
                        {
                            lContainerList.Add(lModel);
                        }
                        else if (lModel is ICrDataProvider)
                        {
                            lDataproviderList.Add(lModel as ICrDataProvider);

                            CoModelFactoryInfo lRedoInfo = new CoModelFactoryInfo(lModel.Key.StringValue, lModel.GetType().AssemblyQualifiedName);
                            mRedoInfoList.Add(lRedoInfo);
                        }
                        else if (lModel is CrPlanningFunctionUsage)
                        {
                            lFunctionDeleteList.Add(lModel as CrPlanningFunctionUsage);

                            CoModelFactoryInfo lRedoInfo = new CoModelFactoryInfo(lModel.Key.StringValue, lModel.GetType().AssemblyQualifiedName);
                            mRedoInfoList.Add(lRedoInfo);
                        }
                        else if (lModel is CrPlanningSequenceUsage)
                        {
                            lSequenceDeleteList.Add(lModel as CrPlanningSequenceUsage);

                            CoModelFactoryInfo lRedoInfo = new CoModelFactoryInfo(lModel.Key.StringValue, lModel.GetType().AssemblyQualifiedName);
                            mRedoInfoList.Add(lRedoInfo);
                        }
                    }
                    // sort the dependencies
                    lItemDeleteList = theApplication.SortModelsByDependence(lItemDeleteList);

                    // For a shared grid with an offline provider and no query view, the command
                    // stops with an info message before any item is deleted.
                    foreach (var lModel in lItemDeleteList)
                    {
                        // Returning from inside the try skips OnDocumentChangeFinished but still
                        // runs the finally block; the provider name falls back to GetDisplayName
                        // when GetDisplayText is null.
                        var lSellapItem = lModel as CrModelItemGrid;
                        // FIX: The Undo-Command doesn't work,
                        // if DP is offline and there are linked dimensions
                        if (lSellapItem != null && lSellapItem.IsPartOfGridContainer &&
                            lSellapItem.DataProvider.IsOffline() &&
                            lSellapItem.DataProvider.CrQueryView == null)
                        {
                            string lDpName =
                                lSellapItem.DataProvider.GetDisplayText() ??
                                lSellapItem.DataProvider.GetDisplayName();
                            string localizedText = CoLanguageOptions.GetLocalizedText("msg.AxisSharing.Delete",
                                "The data provider &quot;{0}&quot; contains linked dimensions. Please refresh the workbook before deleting.",
                                lDpName);
                            CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Success,
                                localizedText);
                            CrSession.Instance.Messenger.Add(messengerConfig);
                            return false;
                        }
                    }

                    // first delete items                        
                    StartDeletion();
                    // Items are deleted from the last sorted entry to the first, and each XML
                    // string is inserted at index 0, so the undo list ends up in sorted order: for
                    // sorted [A, B, C] the deletion order is C, B, A, the list becomes [A, B, C],
                    // and Undo restores A first.
                    for (int i = lItemDeleteList.Count - 1; i > -1; i--)
                    {
                        #region Delete loop

                        ICrModelItem lItem = lItemDeleteList[i] as ICrModelItem;

                        // Fill undo list
                        if (PrepareForUndo && !mIsRedo)
                        {
                            try
                            {
                                var strWriter = new StringWriter();
                                // Each item gets its own StringWriter and writer and a fresh
                                // serializer of the first model's application; only XmlException
                                // is caught and logged, and the item is then deleted without an
                                // undo entry.
                                xmlWriterXsmlWriterSettings.OmitXmlDeclaration = true;
                                xmlOutWriter = XmlWriter.Create(strWriter, xmlWriterXsmlWriterSettings);
                                CrSession.Instance.GetNewApplicationSerializing(theApplication).WriteItem(xmlOutWriter, lItem);
                                xmlOutWriter.Close();
                                xmlString = strWriter.ToString();
                                // An empty string is not stored, so such an item is deleted but
                                // not restored by Undo.
                                if (!string.IsNullOrEmpty(xmlString))
                                {
                                    mUndoItemList.Insert(0, xmlString);
                                }
                            }
                            catch (XmlException ex)
                            {
                                CoLogger.Write(ex);
                            }
                        }

                        // Delete item itself and dependencies
                        var lSellapItem = lItem as CrModelItemGrid;
                        // Grids inside a grid container go through the subclass hook before
                        // deletion; the base hook does nothing.
                        if (lSellapItem != null && lSellapItem.IsPartOfGridContainer)
                        {
                            PrepareDeletionOfSharedGrid(lSellapItem);
                        }

                        lItem.Delete();
                        #endregion
                    }

                    // then delete function usages
                    foreach (var lFunction in lFunctionDeleteList)
                    {
                        // Function and sequence XML is written even when PrepareForUndo is false,
                        // but not during redo, which keeps the lists from the first run.
                        if (!mIsRedo)
                        try
                        {
                            var strWriter = new StringWriter();
                            xmlWriterXsmlWriterSettings.OmitXmlDeclaration = true;
                            xmlOutWriter = XmlWriter.Create(strWriter, xmlWriterXsmlWriterSettings);
                            lFunction.Serialize(xmlOutWriter, true);
                            xmlOutWriter.Close();
                            xmlString = strWriter.ToString();
                            if (!string.IsNullOrEmpty(xmlString))
                            {
                                // Inserting at index 0 while walking forward reverses the order:
                                // usages F1 then F2 are deleted, and Undo assigns F2 before F1;
                                // sequence usages below behave the same way.
                                mUndoFunctionList.Insert(0, xmlString);
                            }
                        }
                        catch (XmlException ex)
                        {
                            CoLogger.Write(ex);
                        }

                        lFunction.Delete();
                    }
                    // then delete sequence usages
                    foreach (var lSequence in lSequenceDeleteList)
                    {
                        if (!mIsRedo)
                        try
                        {
                            var strWriter = new StringWriter();
                            xmlWriterXsmlWriterSettings.OmitXmlDeclaration = true;
                            xmlOutWriter = XmlWriter.Create(strWriter, xmlWriterXsmlWriterSettings);
                            lSequence.Serialize(xmlOutWriter, true);
                            xmlOutWriter.Close();
                            xmlString = strWriter.ToString();
                            if (!string.IsNullOrEmpty(xmlString))
                            {
                                mUndoSequenceList.Insert(0, xmlString);
                            }
                        }
                        catch (XmlException ex)
                        {
                            CoLogger.Write(ex);
                        }

                        lSequence.Delete();
                    }
                    // then delete containers
                    foreach (var lContainer in lContainerList)
                    {
                        // Containers are deleted after their items and usages and are not
                        // serialized, so Undo does not recreate them from this command's lists.
                        lContainer.Delete();
                    }
                    // last case: do the dp cleanup
                    if (lDataproviderList != null && lDataproviderList.Count > 0)
                    {
                        // On redo the helper repeats its recorded data-provider change instead of
                        // recomputing it.
                        if (mIsRedo)
                        {
                            mVarContextChangeHelper.Redo();
                        }
                        else
                        {
                            // The helper captures the current state before each provider key is
                            // moved from the active keys to the deleted keys; providers get no
                            // Delete call here and are handled by the helper's Execute, without a
                            // variable prompt.
                            mVarContextChangeHelper.FillFromApplication();

                            foreach (var lDataprovider in lDataproviderList)
                            {
                                if (mVarContextChangeHelper.ListOfActiveDpKeys.Contains(lDataprovider.Key.StringValue))
                                {
                                    mVarContextChangeHelper.ListOfActiveDpKeys.Remove(lDataprovider.Key.StringValue);
                                }
                                mVarContextChangeHelper.ListOfDeletedDpKeys.Add(lDataprovider.Key.StringValue);
                            }
                            mVarContextChangeHelper.Execute(CreWithVariablePrompt.No, false);
                        }
                    }

                    result = true;
                    // Reached only when everything above ran without an exception; the finally
                    // part runs in every case.
                    theApplication.OnDocumentChangeFinished();
                }
                finally
                {
                    theApplication.OnDocumentFinallyAfterChange();

                    if (lProtectionHelper != null)
                    {
                        lProtectionHelper.Lock();
                    }
                }

                // When no XML was captured and no provider was involved, the command turns itself
                // non-undoable.
                if ((mUndoSequenceList == null || mUndoSequenceList.Count <= 0) && (mUndoFunctionList == null || mUndoFunctionList.Count <= 0)
                    && (mUndoItemList == null || mUndoItemList.Count <= 0) && (lDataproviderList == null || lDataproviderList.Count <= 0))
                {
                    //command is empty and will do nothing
                    mPrepareForUndo = false;
                }
            }
            else
            {
                // nothing to delete, so prepare for undo is not necessary
                mPrepareForUndo = false;
            }

            // Cleared so that a later execution does not reuse this list; Redo rebuilds it from
            // mRedoInfoList.
            mDeleteList = null;
            return result;

            #endregion
        }

        /// <summary>
        /// Hook called once, after the shared-grid check and before the first item is deleted; it
        /// is empty in this class.
        /// </summary>
        protected virtual void StartDeletion() {}

        protected virtual void PrepareDelete(ICrModelItem iItem) {}
        /// <summary>
        /// Hook called for each grid that belongs to a grid container, right before its Delete; it
        /// is empty in this class.
        /// </summary>
        protected virtual void PrepareDeletionOfSharedGrid(CrModelItemGrid iGrid) {}

        /// <summary>
        /// Reverts the data-provider change first, then recreates items, function usages and
        /// sequence usages from their XML in list order. It returns true in every case; a string
        /// that fails to parse is logged and skipped, and only XmlException is caught.
        /// </summary>
        public override bool Undo()
        {
            bool result = true;

            XmlElement rootElement = null;
            CrModelApplication theApplication = CrSession.Instance.ActiveApplication;
            if (theApplication != null)
            {
                if (mVarContextChangeHelper != null)
                {
                    mVarContextChangeHelper.Undo();
                }

                #region Undo Items

                CrApplicationSerializing applicationSerializing;
                // One serializer of the active application reads all item strings.
                applicationSerializing = applicationSerializing = CrSession.Instance.GetNewApplicationSerializing(CrSession.Instance.ActiveApplication);

                foreach (var lUndoItem in mUndoItemList)
                {
                    try
                    {
                        XmlDocument document = new XmlDocument();
                        document.LoadXml(lUndoItem);
                        rootElement = document.DocumentElement;
                        applicationSerializing.ReadItem(rootElement);
                    }
                    catch (XmlException ex)
                    {
                        CoLogger.Write(ex);
                    }
                }
                #endregion

                #region Undo Functions
                foreach (var lUndoFunction in mUndoFunctionList)
                {
                    try
                    {
                        XmlDocument document = new XmlDocument();
                        document.LoadXml(lUndoFunction);
                        rootElement = document.DocumentElement;
                        // A deserialized usage is assigned again only when the planning object
                        // manager returns one.
                        CrPlanningFunctionUsage lFunction = theApplication.PlanningObjectManager.DeserializePlanningFunction(rootElement);
                        if (lFunction != null)
                        {
                            lFunction.Assign();
                        }
                    }
                    catch (XmlException ex)
                    {
                        CoLogger.Write(ex);
                    }
                }
                #endregion

                #region Undo Sequences
                foreach (var lUndoSequence in mUndoSequenceList)
                {
                    try
                    {
                        XmlDocument document = new XmlDocument();
                        document.LoadXml(lUndoSequence);
                        rootElement = document.DocumentElement;
                        CrPlanningSequenceUsage lSequence = theApplication.PlanningObjectManager.DeserializePlanningSequence(rootElement);
                        if (lSequence != null)
                        {
                            lSequence.Assign();
                        }
                    }
                    catch (XmlException ex)
                    {
                        CoLogger.Write(ex);
                    }
                }
                #endregion
            }
            return result;
        }

        /// <summary>
        /// Clears mUndoItemList and rebuilds it from the given models with the same backward walk
        /// and index-0 insertion as ExecuteCommand, so the list keeps the given order and earlier
        /// captures are dropped.
        /// </summary>
        protected void UpdateUndoItemList(List<ICrModel> lListItem)
        {
            XmlWriter xmlOutWriter = null;
            XmlWriterSettings xmlWriterXsmlWriterSettings = new XmlWriterSettings();
            string xmlString = null;

            CrModelApplication lApplication = CrSession.Instance.ActiveApplication;

            ICrModelItem lItem = null;
            mUndoItemList.Clear();

            for (int i = lListItem.Count - 1; i > -1; i--)
            {
                lItem = lListItem[i] as ICrModelItem;
                try
                {
                    var strWriter = new StringWriter();
                    xmlWriterXsmlWriterSettings.OmitXmlDeclaration = true;
                    xmlOutWriter = XmlWriter.Create(strWriter, xmlWriterXsmlWriterSettings);
                    CrSession.Instance.GetNewApplicationSerializing(lApplication).WriteItem(xmlOutWriter, lItem);
                    xmlOutWriter.Close();
                    xmlString = strWriter.ToString();
                    if (!string.IsNullOrEmpty(xmlString))
                    {
                        mUndoItemList.Insert(0, xmlString);
                    }
                }
                catch (XmlException ex)
                {
                    CoLogger.Write(ex);
                }
            }               
        }

        /// <summary>
        /// Rebuilds DeleteList by looking up each recorded key and type in the active application,
        /// then reruns ExecuteCommand with mIsRedo set; the finally block clears the flag even if
        /// execution throws.
        /// </summary>
        public override bool Redo()
        {
            try
            {
                mIsRedo = true;

                CrModelApplication theApplication = CrSession.Instance.ActiveApplication;

                mDeleteList = new List<ICrModel>();

                foreach (CoModelFactoryInfo lInfo in mRedoInfoList)
                {
                    ICrModel lModel = theApplication.GetModelByModelInfo(lInfo) as ICrModel;
                    mDeleteList.Add(lModel);
                }

                return ExecuteCommand();
            }
            finally
            {
                mIsRedo = false;
            }
        }

        /// <summary>
        /// Enabled and shown only when the first view is not a dependent or master grid, protection
        /// allows the action, and the selection yields at least one deletable model; a null context
        /// or first view leaves everything off.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {

            bool isActionAllowed = false;
            bool visibleInContextMenu = false;

            if (iCommandContext != null && iCommandContext.FirstView != null)
            {
                var lFirstItemGrid = CrTypes.Instance.TryGetModelItemGrid(iCommandContext.FirstView.ModelObject);
                if (lFirstItemGrid == null || !(lFirstItemGrid.IsDependent || lFirstItemGrid.IsMaster))
                {
                    if (ProtectionCheck.Instance.IsActionAllowed())
                    {
                        List<ICrModel> deleteList = new List<ICrModel>();
                        FindDeleteLists(deleteList, iCommandContext);
                        if (deleteList.Count > 0)
                        {
                            isActionAllowed = true;
                            visibleInContextMenu = true;
                        }
                    }
                }
            }

            Enabled = isActionAllowed;
            VisibleInContextMenu = visibleInContextMenu;
            Visible = isActionAllowed;
        }

        /// <summary>
        /// Fills the list from the selected views on an all-or-nothing basis: each view must hold a
        /// data provider, model item, function usage or sequence usage, otherwise the list is
        /// cleared and the scan stops. For example, a data provider followed by an unsupported
        /// object yields an empty list. Containers are never taken from the selection.
        /// </summary>
        protected virtual void FindDeleteLists(List<ICrModel> cDeleteList, CoCommandContext iCommandContext)
        {
            cDeleteList.Clear();
            if (iCommandContext != null)
            {
                foreach (ICoSelectable lGridSelectable in iCommandContext.Views)
                {
                    if (lGridSelectable.ModelObject is ICrDataProvider
                        || lGridSelectable.ModelObject is CrModelItem
                        || lGridSelectable.ModelObject is CrPlanningFunctionUsage
                        || lGridSelectable.ModelObject is CrPlanningSequenceUsage)
                    {
                        // A released model whose runtime type has exactly this full name empties
                        // the list and ends the scan, even after other views were accepted.
                        if (lGridSelectable.ModelObject.GetType().FullName == "dramevel.ip.bi.pioneer.excel.models.EaItemGrid" && (lGridSelectable.ModelObject as ICrModel).IsReleased)
                        {
                            cDeleteList.Clear();
                            return;
                        }
                        cDeleteList.Add(lGridSelectable.ModelObject as ICrModel);
                    }
                    else
                    {
                        cDeleteList.Clear();
                        break;
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
