/*
 * Saves the selected model's current query view as an Analysis View object on a BOE platform,
 * using the save dialog of the document-save base command. ExecuteCommand resolves the application
 * model and data provider, and lets the dialog fill the target path. It then either creates a new
 * object in the chosen folder or reuses the id of a picked one. Next it exports the provider's
 * state, keeps the first BICS_VIEW element as the view's XML, and writes it through the platform's
 * info object. Finally it deletes any same-named object being replaced. RetrieveDialogResult
 * carries the dialog's variable-values choice into that export.
 */
using DrameVel.Cof.Framework.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandSavePquery : CnCommandSaveDocument
    {
        /// <summary>
        /// Indicates that the query view is to be saved with variable values from the current model.
        /// </summary>
        private bool _saveQueryViewWithVariableValues = false;

        #region "Init"

        protected override void Init()
        {
            string commandText = CoLanguageOptions.GetLocalizedText("cmd.SavePQuery", "Save Analysis View...");
            Init("dramevel.ip.bi.pioneer.core.command.savePq", -1, commandText);
        }

        public CnCommandSavePquery(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        public CnCommandSavePquery(CoCommandBase command) : base(command)
        {
        }

       /// <summary>
       /// The base runs first, so the title set here replaces whatever the base assigned.
       /// </summary>
       protected override void InitBaseParams()
        { 
            base.InitBaseParams();
            _dialogTitle = CoLanguageOptions.GetLocalizedText("tit.savePquery", "Save Analysis View");
        }

        #endregion

        #region "Core"

        /// <summary>
        /// Execute save Pquery
        /// </summary>
        /// <returns>success of operation</returns>
        protected override bool ExecuteCommand()
        {
            bool success = false;
            try
            {
                _appModel = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
                if (_appModel == null)
                    return false;

                _platformSystem = GetSystemInfo();
                // The data source's id and name become the object name and description, and the
                // name is also used in the success message.
                var provider = CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);
                var dataSourceInfo = provider.DataSourceInfo;
                _objectName = dataSourceInfo.Id;
                _objectDescription = dataSourceInfo.Name;

                var model = CreateModel();
                var dialog = (CnSaveDialog)GetObjectUsingSaveDialog(ref model, true);
                // When _objectPath is null after the dialog, no save happens, yet the method still
                // returns true.
                if (_objectPath != null)
                {

                    // An empty id on the last path node marks a new object that is not on the
                    // platform yet. A non-empty id means the user picked an existing object, and
                    // its id is used directly as the target.
                    bool save = string.IsNullOrEmpty(_objectPath[_objectPath.Count - 1].Id);
                    string folderName;
                    ICrPQuerytInfoObjectWrap infoWrap = null;
                    CoOpenTreeNode folderNode;
                    CoOpenTreeNode existingObject = null;
                    if (save)
                    {
                        CoOpenTreeNode saveNode = _objectPath[_objectPath.Count - 1];
                        string folderText = saveNode.GetPropertyValue(0).ToString();
                        infoWrap = saveNode.InfoObject as ICrPQuerytInfoObjectWrap;
                        string objectType = model.BrowsingObjectTypes.DefaultObjectType;
                        // The parent is the node before the last one, or the model's root when the
                        // path holds only the new node. For example, a path [Reports, Sales]
                        // creates Sales inside Reports.
                        folderNode = _objectPath.Count > 1 ? _objectPath[_objectPath.Count - 2] : model.GetRootFolder();
                        string id = (model as IBoeBrowsingModel)?.GetObjectId(folderText, _appModel.Document.Extension, _objectPath);

                        List<CoOpenTreeNode> nodes = null;
                        // The name is searched as a quoted phrase, and only a hit whose Cuid
                        // equals the computed id counts. If several hits match, the last one wins;
                        // without an id, no search runs.
                        if (!string.IsNullOrEmpty(id))
                        {
                            CrSearchArguments args = new CrSearchArguments
                            {
                                SearchIn = SearchProperty.Name,
                                SearchString = "\"" + folderText + "\"",
                            };
                            nodes = model.Search(args);
                            if (nodes != null)
                            {
                                foreach (CoOpenTreeNode node in nodes)
                                {
                                    ICrPQuerytInfoObjectWrap wrap = node.InfoObject as ICrPQuerytInfoObjectWrap;
                                    if (wrap != null && wrap.Cuid == id)
                                    {
                                        existingObject = node;
                                    }
                                }
                            }
                        }

                        var continueOperation = true;
                        if (existingObject != null)
                        {
                            continueOperation = HandleObjectExists(model, "Analysis View already exist. Do you want to replace it?", "msgAnalysisViewExists");
                        }

                        // Declining the replacement ends the command with true, so it counts as
                        // executed although nothing was saved.
                        if (!continueOperation)
                        {
                            return true;
                        }

                        try
                        {
                            // SkipUpdate is raised only around the model change and reset in
                            // finally, so a throwing CreateObject cannot leave it set.
                            dialog.CurrentOpenTreeControl.SkipUpdate = true;
                            folderName = model.CreateObject(_objectName, objectType, _objectDescription, folderNode);
                        }
                        finally
                        {
                            dialog.CurrentOpenTreeControl.SkipUpdate = false;
                        }
                    }
                    else
                    {
                        folderName = _objectPath[_objectPath.Count - 1].Id;
                    }
                    var qvDoc = new XmlDocument();
                    // The choice taken from the dialog decides whether variable values are
                    // included in the exported state XML. That XML is then parsed through
                    // FortifiedXmlReaderFactory's reader.
                    using (var stringReader = new StringReader(provider.GetCurrentStateXml(_saveQueryViewWithVariableValues ? StateXmlType.WithVariables : StateXmlType.WithoutVariables)))
                    using (XmlReader reader = FortifiedXmlReaderFactory.Create(stringReader))
                    {
                        qvDoc.Load(reader);
                    }

                    // If the state holds no BICS_VIEW element, Item(0) yields null and the
                    // dereference throws, which the outer catch reports as an error.
                    dataSourceInfo.BicsQvXml = qvDoc.GetElementsByTagName("BICS_VIEW").Item(0).OuterXml;

                    var boeHandler = CrSession.Instance.BoeHandler.GetExistingPlatformService((dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBoeSystemInfo)_platformSystem);
                    // For an existing target, the info object is fetched from the platform service
                    // by its id. For a new object, the wrapper from the dialog's node is used when
                    // it has one.
                    if (infoWrap == null)
                        infoWrap = boeHandler.GetInfoObject(folderName, true) as ICrPQuerytInfoObjectWrap;
                    
                    infoWrap.UpdateQueryData(dataSourceInfo, provider.CrQueryView);
                    infoWrap.Description = _objectDescription;

                    // The refreshed query data and description are written before any replaced
                    // object is removed.
                    boeHandler.Update(infoWrap);

                    // A replaced view is deleted only once its replacement is written, so a failed
                    // save keeps it.
                    if (existingObject != null)
                    {
                        try
                        {
                            dialog.CurrentOpenTreeControl.SkipUpdate = true;
                            model.DeleteNode(existingObject);
                        }
                        finally
                        {
                            dialog.CurrentOpenTreeControl.SkipUpdate = false;
                        }
                    }

                    var doneMessage = CoLanguageOptions.GetLocalizedText("msg.SaveAnalysisViewSucceeded", "Successfully saved Analysis View") + " " + _objectName;
                    CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, doneMessage));
                }

                success = true;
            }
            catch (Exception ex)
            {
                // Any exception, from the dialog, the XML or the platform, is posted to the
                // messenger as an error, and false is returned.
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
            }

            return success;
        }

        protected override void RetrieveDialogResult(CnSaveDialog dialog)
        {
            base.RetrieveDialogResult(dialog);

            _saveQueryViewWithVariableValues = dialog.SaveQueryViewWithVariableValues;
        }

        protected override IBrowsingModel CreateModel()
        {
            // The model is built for _platformSystem, so ExecuteCommand sets that field through
            // GetSystemInfo before calling this.
            return CnOpenSaveCommandsHelper.PqueryCreateModel(_platformSystem);
        }

        protected override CrDocumentInfo CreateDocumentInfo(string guid, string name, string description,
            string extension, DateTime lastModifiedAt, string lastModifiedBy, DateTime createdAt, string createdBy,
            bool createUniqueFilename = true)
        {
            return new CrDocumentInfo(guid, name, description, extension, lastModifiedAt, lastModifiedBy,
                createdAt, createdBy, true, createUniqueFilename);
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // With SAC or BW as the preferred platform, the command is hidden and disabled
            // outright.
            if (CnSession.Instance.PreferredPlatform == PlatformTypes.SAC ||
                CnSession.Instance.PreferredPlatform == PlatformTypes.BW)
            {
                this.Enabled = false;
                this.Visible = false;
                return;
            }

            bool enabled = false, visibleInContextMenu = false;
            // A non-empty BOE cuid on the query view's system puts the command in the context
            // menu, but enabling it also needs an active version with major 14 or higher. For
            // example, version 13 leaves it listed but disabled, and a null version compares
            // false.
            if (commandContext?.FirstView?.ModelObject != null &&
                !String.IsNullOrEmpty(CrTypes.Instance.TryGetCrQueryView(commandContext.FirstView.ModelObject)?.DataProvider?.DataSourceInfo?.SystemInfo?.BoeCuid)
                )
            {
                // Show Save As documents if BoER4 or above is being used
                var boeVersion = CnSession.Instance.BoeHandler.GetActiveBoeVersion();
                if (boeVersion?.Major >= 14)
                    enabled = true;

                visibleInContextMenu = true;
            }
            this.Visible = true;
            this.Enabled = enabled;
            this.VisibleInContextMenu = visibleInContextMenu;

        }
        #endregion
    }
}
