/*
 * Saves the query view of the active sheet to the system behind its data source and can then
 * assign it to a role. ExecuteCommand first collects the application model, the query view and the
 * data source info from the first view, then resolves the system and builds a browsing model that
 * lists only query views. Next it runs the shared save dialog from the base class, which calls
 * back into RetrieveDialogResult, IsSavingOfDocumentAllowed and GetDocumentId. The view is then
 * written through the view persistence service. When the chosen folder path is deep enough, the
 * role key is resolved and the view is linked to that role by a remote call.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.persistence.views;


namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    /// Command to save query view elements in the BW system or BI Platform.
    /// </summary>
    [Serializable]
    public class CnCommandSaveQueryView : CnCommandSaveBase
    {
        /// <summary>
        /// Set in ExecuteCommand from the first view's model object; CreateModel and
        /// SaveQueryViewToServer read it, so they only work after that step.
        /// </summary>
        private CrQueryView _queryView;
        /// <summary>
        /// Data source of the first view. Its Id is the document id, and it is the name that may be
        /// saved over without a prompt.
        /// </summary>
        private IDataSourceInfo _dataSourceInfo;
        /// <summary>
        /// Starts as true and is replaced by the dialog's choice in RetrieveDialogResult; it is
        /// passed straight to saveView.
        /// </summary>
        private bool _saveQueryViewWithVariableValues = true;

        #region Constructors and Class Initialization
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandProcessor"></param>
        public CnCommandSaveQueryView(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        { }

        /// <summary>
        /// Registers the command id with no icon index (-1) and a localized caption that falls back
        /// to the English text.
        /// </summary>
        protected override void Init()
        {
	        Init("dramevel.ip.bi.pioneer.core.command.saveQueryView",
		        -1,
		        CoLanguageOptions.GetLocalizedText("cmd.xl.os.saveQueryView", "Save Query View..."));
        }

        /// <summary>
        /// Left empty, so this command keeps the base working modes; its dialog title is built per
        /// run in ExecuteCommand.
        /// </summary>
        protected override void InitBaseParams()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="command"></param>
        public CnCommandSaveQueryView(CoCommandBase command)
            : base(command)
        { }

        #endregion
        #endregion




        /// <summary>
        /// 	Executes the save command for the query view.
        /// 
        /// 	Within that the dialog to retrieve the save parameters (name, folder, description, etc.) is shown.
        /// </summary>
        /// <returns>True, if the query view could be saved.</returns>
        protected override bool ExecuteCommand()
        {
            bool result;

            try
            {
                // If the first view lacks any of the three objects, the command ends with false
                // and no message, before any dialog is shown.
                _appModel = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
                _queryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject); 
                var dataProvider = CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);
                _dataSourceInfo = dataProvider == null ? null : dataProvider.DataSourceInfo;

                if (_appModel == null || _queryView == null || _dataSourceInfo == null)
                {
                    return false;
                }

                // Must follow the lookup above, because GetSystemInfo reads _dataSourceInfo and
                // _appModel.
                _platformSystem = GetSystemInfo();
                
                var model = CreateModel();
                if(model == null)
                {
                    return false;
                }

                _dialogTitle = CoLanguageOptions.GetLocalizedText(
                      "tit.SaveQueryViewDlgTitle", 
                      "Save Query View for Query") + " " + _queryView.GetName();

                // Shows the dialog and fills _objectName, _objectDescription and _objectPath
                // through the base class and RetrieveDialogResult. A null name means the user
                // cancelled.
                GetObjectUsingSaveDialog(ref model, false); 

                if (_objectName == null)
                {
                    return false;
                }

                // Runs after the dialog because the overwrite check needs the chosen _objectName.
                if (!IsSavingOfDocumentAllowed(model))
                {
                    return false;
                }

                CoLogger.Write("Try to save QueryView " + _objectName + " to server", CoLogger.Severity.Information, null);
                result = SaveQueryViewToServer(model);

                if (result)
                {
                    var info = CoLanguageOptions.GetLocalizedText("msg.SaveQueryViewSucceeded", "Successfully saved Query View") + " " + _objectName;
                    CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, info), null);
                }
                else
                {
                    var error = CoLanguageOptions.GetLocalizedText("msg.SaveQueryViewFailed", "Failed to save Query View") + " " + _objectName;
                    CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, error), null);
                }

                // Runs whether or not the save succeeded, so the document keeps the description
                // typed in the dialog.
                _appModel.DocumentDescription.Value = _objectDescription;

                if (result)
                {
                    // Role assignment only happens for paths of three or more nodes. Shorter paths
                    // keep the save result as it is.
                    if (_objectPath != null && _objectPath.Count > 2)
                    {
                        // Query views are assigned to a role if they are saved into a role folder. 

                        string roleKey;
                        // If no role key is found, result becomes false and the error below is
                        // reported, even though the view itself was already saved.
                        result = GetRoleKey(model.SystemInfo, _objectPath, out roleKey);
                        string messageId = null;

                        if (result)
                        {
                            CoLogger.Write("Try to assign QueryView " + _objectName + " to role " + roleKey, CoLogger.Severity.Information, null);
                            List<CoMessage> newMessages;
                            int messageCount;
                            // GetNewMessages runs the assignment and collects the messages raised
                            // during it. Its return value is taken as the outcome, and any Error
                            // or Critical message among the new ones turns it into a failure.
                            result = CnSession.Instance.Messenger.GetNewMessages(() => AssignQueryViewToRole(model.SystemInfo, _objectName, _objectDescription, roleKey), out newMessages, out messageCount);
                            if (result)
                            {
                                foreach (var msg in newMessages)
                                {
                                    if (msg.Severity == CoeMessageType.Error || msg.Severity == CoeMessageType.Critical)
                                    {
                                        // The id of the first error is kept so the summary message
                                        // below can be attached to it.
                                        messageId = msg.MessageId;
                                        result = false;
                                        break;
                                    }
                                }
                            }
                        }

                        if (!result)
                        {
                            // Message 112009 is reported with the view name as its variable.
                            // messageId stays null when the failure came from the role lookup or
                            // the call itself rather than from a message.
                            CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Error, 112009);
                            config.Var1 = _objectName;
                            CnSession.Instance.Messenger.Add(config, messageId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the flow, including from the dialog or the service, becomes an
                // error message and a false result instead of leaving the command.
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex), null);
                result = false;
            }

            return result;
        }
		

        /// <summary>
        /// Retrieves the role key of the folder the query view is saved into.
        /// </summary>
        /// <param name="systemInfo"></param>
        /// <param name="objectPath"></param>
        /// <param name="roleKey"></param>
        /// <returns></returns>
        private bool GetRoleKey(ISystemInfo systemInfo, List<CoOpenTreeNode> objectPath, out string roleKey)
        {
            var retVal = true;

            // With exactly three nodes, the middle node's Id is the role key itself. For example,
            // for [root, R1, view] the key is R1's Id.
            if (objectPath.Count == 3)
            {
                roleKey = objectPath[objectPath.Count - 2].Id;
            }
            else
            {
                // For deeper paths, the Id of the node just above the last one is passed to a
                // remote lookup. For example, with five nodes this is index 3.
                string type = objectPath[objectPath.Count - 2].Id;
                CoLogger.Write("Try to retrieve role key of node id " + type + " on system '" + systemInfo.Alias + "'", CoLogger.Severity.Information, null);
                retVal = CrTlogoRfcProxy.Call_RSOBJS_GET_NODES_GetRoleKeyOfQueryViewFolder(systemInfo.RuntimeId, systemInfo.Alias, type, out roleKey);
                // A blank key from the lookup counts as failure even if the call reported success.
                if (string.IsNullOrWhiteSpace(roleKey))
                {
                    retVal = false;
                }
            }

            return retVal;
        }


        /// <summary>
        /// Creates one node reference that links the saved view, by its name and description, to
        /// the role. The name serves as both the object key and the technical name. The result is
        /// the proxy call's success flag; the numeric result it returns is ignored.
        /// </summary>
        protected bool AssignQueryViewToRole(ISystemInfo systemInfo, string name, string description, string roleKey)
        {
            // subtype 'RO' for activity 'C'
            const string objView = "RO";
            const string activity = "C";

            // object type
            const string objType = "VW3X";

            var param = new InputParam
            {
                Action = activity,
                ObjType = objType,
                ObjView = objView,
                ObjKey = name,
                ObjText = description,
                RoleKey = roleKey,
                ObjTechName = name,
                WithAllRefs = string.Empty
            };

            int result;
            return CrTlogoRfcProxy.Call_RSOBJS_ALTER_NODE_REFS(systemInfo.RuntimeId, systemInfo.Alias, param, null, out result);
        }


        /// <summary>
        /// Factory method to create a new model for browsing in AO.
        /// </summary>
        /// <returns>Browsing model, or null in case of error</returns>
        protected override IBrowsingModel CreateModel()
        {
            // Only the query view type is listed; it is passed with false as its second argument.
            var browsingObjectTypes = new BrowsingObjectTypes();
            browsingObjectTypes.AddType("QueryView", false);
            
            return new QueryViewBrowsingModel(_queryView, browsingObjectTypes, "QueryView", _dataSourceInfo, _appModel.BicsApplication);
        }

        /// <summary>
        /// Saving is allowed without confirmation if the name equals the id of the data source.
        /// Otherwise the user has to confirm replacing an existing query view.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        protected override bool IsSavingOfDocumentAllowed(IBrowsingModel model)
        {
            // Saving under the data source's own id, with case ignored, skips the overwrite
            // prompt. For example, id "ZQ1" and name "zq1" return true at once.
            if (_dataSourceInfo.Id.Equals(_objectName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return HandleObjectExists(model,
                                      "Query view already exists. Do you want to replace it?",
                                      "msgQueryViewExists");
        }

        protected override ISystemInfo GetSystemInfo()
        {
            // Marks the platform logon as skipped before a system is chosen.
            CnSession.Instance.BoeHandler.LogonSkipped = true;

            // Prefers the system attached to the data source. The helper on the application model
            // is used only when the data source carries none.
            var result = _dataSourceInfo is ISystemInfoHolder ? ((ISystemInfoHolder) _dataSourceInfo).SystemInfo : null;

            if (result == null)
            {
                result = CnOpenSaveCommandsHelper.TlogoGetSystem(_appModel);
            }

            return result;
        }


        protected override string GetDocumentId(IBrowsingModel model)
        {
            // The data source id, not the document's own name, is given to the dialog as the
            // document id.
            return _dataSourceInfo.Id;
        }


        protected override void RetrieveDialogResult(CnSaveDialog dialog)
        {
            // Retrieve model from save dialog
            base.RetrieveDialogResult(dialog);

            // Now retrieve the selected object in the save dialog
            _objectName = dialog.ObjectName;
            // The base class has already taken the general dialog results; here the name and the
            // variable-values choice are added.
            _saveQueryViewWithVariableValues = dialog.SaveQueryViewWithVariableValues;
        }


        /// <summary>
        /// Update the command's enabled state according to the state of the document.
        /// </summary>
        /// <param name="commandContext">CoCommandContext containing the active tables</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // The command can only show when the first view has a query view, a grid model item
            // and a data source system of the RFC type for the business warehouse. Every other
            // case falls through to the off state at the end.
            if (CrTypes.Instance.TryGetCrQueryView(commandContext.FirstView.ModelObject) != null)
            {
                if (CrTypes.Instance.TryGetModelItem(commandContext.FirstView.ModelObject) is CrModelItemGrid modelItem)
                {
                    if (modelItem.DataProvider?.DataSourceInfo?.SystemInfo is IBwRfcSystemInfo)
                    {
                        // For the BW platform the base class decides, and the context menu entry
                        // simply mirrors the resulting Visible.
                        if (CnSession.Instance.PreferredPlatform == PlatformTypes.BW)
                        {
                            base.UpdateVisibleState(commandContext);
                            VisibleInContextMenu = Visible;
                            return;
                        }

                        // For the BI platform the command is switched on in every place without
                        // asking the base class.
                        if (CnSession.Instance.PreferredPlatform == PlatformTypes.BIP)
                        {
                            Enabled = true;
                            Visible = true;
                            VisibleInContextMenu = true;
                            return;
                        }
                    }
                }
            }

            Enabled = false;
            Visible = false;
            VisibleInContextMenu = false;
        }


        /// <summary>
        /// Update the command's visibility according to the preferred platform.
        /// </summary>
        public override void UpdateVisibleState(bool force)
        {
            // Outside BW, the command is visible and enabled only when the preferred platform is
            // BIP.
            if (CnSession.Instance.PreferredPlatform == PlatformTypes.BW)
            {
                base.UpdateVisibleState(force);
            }
            else
            {
                bool isBiPlatform = CnSession.Instance.PreferredPlatform == PlatformTypes.BIP;
                SetVisibility(isBiPlatform, isBiPlatform, force);
            }
        }


        protected override CrDocumentInfo CreateDocumentInfo(string guid, string name, string description, string extension,
                                                             DateTime lastModifiedAt, string lastModifiedBy, DateTime createdAt,
                                                             string createdBy, bool createUniqueFilename = true)
        {
            // Forwards every argument, with false fixed in the ninth position.
            return new CrDocumentInfo(guid, name, description, extension, lastModifiedAt, lastModifiedBy, createdAt, createdBy, false, createUniqueFilename);
        }


        /// <summary>
        /// The query view is saved through the save flow of ExecuteCommand.
        /// </summary>
        protected override bool SaveToServer(ICrOfficeDocument officeDocument, IBrowsingModel browsingModel)
        {
            return SaveQueryViewToServer(browsingModel);
        }

        /// <summary>
        /// Stores the query view under the chosen name and description on the system of the
        /// browsing model, with or without its variable values. An existing view of that name is
        /// replaced; the user has confirmed this before.
        /// </summary>
        private bool SaveQueryViewToServer(IBrowsingModel model)
        {
            var application = _appModel.BicsApplication;
            // The service description is bound to the alias of the system chosen in the browsing
            // model, so the view is stored on that system.
            var serviceDescription = (IViewPersistenceServiceDescription)IViewPersistenceService.SERVICE_TYPE.createServiceDescription(application);
            serviceDescription.setSystemAlias(model.SystemInfo.Alias);
            var service = (IViewPersistenceService)application.createService(serviceDescription, application);
            if (service == null)
            {
                return false;
            }

            try
            {
                // The third argument is true; the view stored is the underlying view of
                // _queryView.
                return service.saveView(_objectName, _objectDescription, true, _queryView.QueryView, _saveQueryViewWithVariableValues);
            }
            finally
            {
                // Runs even when saveView throws, so the service is handed back in every case.
                application.releaseService(service, application);
            }
        }
    }
}
