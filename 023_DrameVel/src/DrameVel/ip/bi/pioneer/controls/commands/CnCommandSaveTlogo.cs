/*
 * Saves the open Office document as a workbook object on a BW system. Before the temporary copy is
 * written, registered save event handlers may cancel. SaveToServerInner then reads the saved file
 * into memory, creates the object on the server either below a chosen role folder or at the top
 * level, and on success marks the document as saved and adds it to the recent list. Handlers are
 * told the result afterwards. The browsing caches of both involved systems are marked dirty in
 * every case. Visibility and the overwrite check depend on the preferred platform and on the
 * document's current technical name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using dramevel.ip.bi.bics.objectservices;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;


namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    /// Command to save a workbook ("Tlogo") in the BW system.
    /// </summary>
    [Serializable]
    public class CnCommandSaveTlogo : CnCommandSaveBase
    {
        #region Constants
        /// <summary>
        /// Names of up to 30 characters pass the check in IsSavingOfDocumentAllowed. A 31-character
        /// name is rejected.
        /// </summary>
        private const int MAX_DOCUMENT_NAME_LENGTH = 30;
        #endregion


        /// <summary>
        /// Kept out of serialization and reset at the start of each SaveToTemp, so it only reflects
        /// the current save.
        /// </summary>
        [NonSerialized]
        private bool _anyPluginCancelledBeforeSave;


        #region Constructors and Class Initialization
        #region Constructors


		/// <summary>
		/// Registers the command id with no icon index (-1) and a localized caption.
		/// </summary>
		protected override void Init()
		{
			Init("dramevel.ip.bi.pioneer.core.command.saveTlogo",
				-1,
				CoLanguageOptions.GetLocalizedText("cmd.xl.os.saveTlogo", "SAP Business Warehouse"));
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandProcessor"></param>
        public CnCommandSaveTlogo(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {}

        protected override void InitBaseParams()
        {
            // Fixes the base dialog to workbook mode and disables the view mode before the dialog
            // is built.
            _workingMode = WorkingModes.Tlogo;
            _disabledWorkingModes.Add(WorkingModes.View);
            _dialogTitle = CoLanguageOptions.GetLocalizedText(
                  "tit.docs.dlg.saveas.title",
                  "Save Document As...");
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="command"></param>
        public CnCommandSaveTlogo(CoCommandBase command)
            : base(command)
        {}

        #endregion
        #endregion

        protected override bool SaveToTemp(ICrOfficeDocument document)
        {
            // The reset is needed because a cancel from a previous save would otherwise block this
            // one.
            _anyPluginCancelledBeforeSave = false;
            bool pluginCancelled = false;

            // The same pluginCancelled variable is passed by reference to each handler. Once one
            // handler sets it, it stays true for the handlers after it, and the flag is set.
            foreach (var x in CnSession.Instance.AppEventHandlerList.OfType<ISaveWorkbookToServerEventHandler>())
            {
                x.BeforeAoWorkbookSave(ref pluginCancelled);
                
                if (pluginCancelled)
                {
                    _anyPluginCancelledBeforeSave = true;
                }
            }

            // The temporary copy is still written even when a handler cancelled; the cancel only
            // takes effect in SaveToServerInner.
            return base.SaveToTemp(document);
        }

        /// <summary>
        /// Save the workbook (tlogo) to SAP BW server.
        /// </summary>
        /// <param name="officeDocument">The tlogo office document to be saved</param>
        /// <param name="browsingModel">Browsing model</param>
        /// <returns></returns>
        protected override bool SaveToServer(ICrOfficeDocument officeDocument, IBrowsingModel browsingModel)
        {
            // Exceptions from the inner save still propagate, but the cache marking below always
            // runs first.
            try
            {
                return SaveToServerInner(officeDocument, browsingModel);
            }
            finally
            {
                // Mark the browsing models of the involved systems dirty so that their caches are refreshed.
                BrowsingModelHelper.MarkAllBrowsingModelsDirty(_platformSystem, true);
                if (browsingModel != null)
                {
                    BrowsingModelHelper.MarkAllBrowsingModelsDirty(browsingModel.SystemInfo, true);
                }
            }
        }


        private bool SaveToServerInner(ICrOfficeDocument officeDocument, IBrowsingModel browsingModel)
        {
            bool result = false;

            var tlogoBrowsingModel = browsingModel as TlogoBrowsingModel;
            if (tlogoBrowsingModel == null)
            {
                // Only the Tlogo browsing model can take this save; any other model throws before
                // anything is sent.
                throw new InvalidOperationException(string.Format("The provided model '{0}' is not a Tlogo browsing model.", browsingModel));
            }

            // When a handler cancelled, nothing is uploaded, result stays false and handlers are
            // still told about the failure below.
            if (!_anyPluginCancelledBeforeSave)
            {
				// The technical name and system alias are stored on the application model before
				// the upload. GetDocumentId and the overwrite check later compare against them.
				_appModel.DocumentTechNameBw = _objectName;
				
				var alias = _platformSystem?.Alias;
				if (!string.IsNullOrWhiteSpace(alias))
				{
					_appModel.DocumentSystemAliasBw = alias;
				}

                // The server id is the upper-cased name, and the dialog description becomes the
                // display name.
                var info = new CoDocumentInfo
                {
                    Id = _objectName.ToUpper(),
                    HasChildren = false,
                    Name = _objectDescription,
                    Extension = officeDocument.Extension
                };

                // If there is a specialized browsing type, set that one.
                if (!tlogoBrowsingModel.BrowsingObjectTypes.IsEmpty)
                {
                    info.BrowsingType = tlogoBrowsingModel.BrowsingObjectTypes.DefaultObjectType;
                }

                // The runtime id of the target system is set before that system info is attached
                // to the document info.
                BrowsingModelHelper.SetRuntimeId(tlogoBrowsingModel.SystemInfo);
                info.SystemInfo = tlogoBrowsingModel.SystemInfo;

                // Opened read-only with ReadWrite sharing, so the file can be read while another
                // handle keeps it open for writing. The whole file is loaded into memory.
                using (var stream = File.Open(officeDocument.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var reader = new BinaryReader(stream))
                    {
                        info.Document = reader.ReadBytes((Int32)stream.Length);
                    }
                }

                string newId;

                // A path of two or more nodes means a target folder was chosen. A single node or
                // no path falls through to a top-level create.
                if (_objectPath != null && _objectPath.Count > 1)
                {
                    CoOpenTreeNode parent = null;
                    // The node before the last is used as the parent only with three or more
                    // nodes; with exactly two it stays null.
                    if (_objectPath.Count > 2)
                    {
                        parent = _objectPath[_objectPath.Count - 2];
                    }

                    CrObjectServicesHelper helper = new CrObjectServicesHelper(info.SystemInfo);
                    
                    var filter = new List<string> { browsingModel.BrowsingObjectTypes.DefaultObjectType };
                    OsNodeTypeLeaf[] nodeTypes = helper.GetOsNodeTypeLeafs(filter);

                    helper.GetTopLevelNodes("RoleSave", nodeTypes);

                    // The first property of the last path node is passed as the parent id to
                    // CreateObject.
                    object parentId = _objectPath[_objectPath.Count - 1].GetPropertyValue(0); // determine desired role

                    string objectType = browsingModel.BrowsingObjectTypes.DefaultObjectType;
                    newId = browsingModel.CreateObject(parentId.ToString(), objectType, info, parent, -1L);

                    SetDocumentModelPath(info.Id);
                }
                else
                {
                    // Without a path, the object is created with no parent id and no parent node.
                    newId = browsingModel.CreateObject(null, browsingModel.BrowsingObjectTypes.DefaultObjectType, info);
                }

                // An empty or null id from the server counts as failure and leaves result false.
                if (!string.IsNullOrEmpty(newId))
                {
                    _appModel.IsChangingAllowedOnServer = true;
                    CoLogger.Write("Setting Workbook.Saved = true", CoLogger.Severity.Information, null);
                    _appModel.Document.Saved = true;

                    var recentDocumentInfo = new CoRecentDocumentInfo(info.Id, info.Name, info.SystemInfo);
                    // Decides which recent list the entry goes to: workbooks when the host
                    // application is Excel, presentations for any other host.
                    if (CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSExcel)
                    {
                        CoRecentDocumentUtil.DocumentType = CoRecentDocumentUtil.RecentDocumentType.Workbooks;
                    }
                    else
                    {
                        CoRecentDocumentUtil.DocumentType = CoRecentDocumentUtil.RecentDocumentType.Presentations;
                    }
                    CoRecentDocumentUtil.GetRecentDocumentsList().Add(recentDocumentInfo);

                    result = true;
                }
            }

            // Runs after both a successful and a cancelled or failed upload, but not when an
            // exception was thrown above.
            CnSession.Instance.AppEventHandlerList.OfType<ISaveWorkbookToServerEventHandler>().ToList().ForEach(x => x.AfterAoWorkbookSave(result));
            return result;
        }


        protected override IBrowsingModel CreateModel()
        {
            return CnOpenSaveCommandsHelper.TlogoCreateModel(_platformSystem, true);
        }


        protected override bool IsSavingOfDocumentAllowed(IBrowsingModel model)
        {
            bool result = true;

            // The base checks run first; if they refuse, the length and overwrite checks are
            // skipped.
            if (!base.IsSavingOfDocumentAllowed(model))
            {
                return false;
            }

            // An empty name skips this check.
            if (!String.IsNullOrEmpty(_objectName) && _objectName.Length > MAX_DOCUMENT_NAME_LENGTH)
            {
                var message = CoLanguageOptions.GetLocalizedText(
                    "cmd.xl.os.saveTlogoTooLong", 
                    string.Format("The length of the document name needs to be less than {0} characters", MAX_DOCUMENT_NAME_LENGTH));
                CoMessengerConfig msgCfg = new CoMessengerConfig(CoeMessageType.Warning, message);
                CnSession.Instance.Messenger.Add(msgCfg, null);
                return false;
            }

            // The overwrite prompt appears unless the name matches the document's current
            // technical name. For example, "SALES" stored and "sales" typed gives "SALES", so
            // there is no prompt. Passing null texts leaves the prompt wording to
            // HandleObjectExists.
            if (string.IsNullOrEmpty(_appModel.DocumentTechNameBw) || !_appModel.DocumentTechNameBw.Equals(_objectName.ToUpper()))
            {
                result = HandleObjectExists(model, null, null);
            }
            return result;
        }

        protected override ISystemInfo GetSystemInfo()
        {
            CnSession.Instance.BoeHandler.LogonSkipped = true;
            // Marks the platform logon as skipped, then takes the system from the application
            // model's helper.
            return CnOpenSaveCommandsHelper.TlogoGetSystem(_appModel);
        }

        protected override string GetDocumentId(IBrowsingModel model)
        {
            // An unsaved document, with no technical name, reports null as its id.
            if (string.IsNullOrEmpty(_appModel.DocumentTechNameBw))
            {
                return null;
            }

            return _appModel.DocumentTechNameBw;
        }

        protected override void RetrieveDialogResult(CnSaveDialog dialog)
        {
            // Retrieve model from save dialog
            base.RetrieveDialogResult(dialog);

            // Now retrieve the selected object in the save dialog
            _platformSystem = dialog.SystemInfo;        // Select and use (possibly) new system from save dialog
            // _platformSystem is replaced with the dialog's system, so the later alias, model and
            // cache marking all use the system picked in the dialog.
            _objectName = dialog.ObjectName;
        }

        /// <summary>
        /// Update the command's enabled state according to the state of the document.
        /// </summary>
        /// <param name="commandContext">CoCommandContext containing the active tables</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            if (CnSession.Instance.PreferredPlatform == PlatformTypes.BW)
            {
                base.UpdateVisibleState(commandContext);
            }
            else
            {
                // BIP forces the command on; any other non-BW platform hides and disables it.
                if (CnSession.Instance.PreferredPlatform == PlatformTypes.BIP)
                {
                    Enabled = true;
                    Visible = true;
                }
                else
                {
                    Enabled = false;
                    Visible = false;
                }
            }
        }

        public override void UpdateVisibleState(bool force)
        {
            if (CnSession.Instance.PreferredPlatform == PlatformTypes.BW)
            {
                base.UpdateVisibleState(force);
            }
            else
            {
                // The same platform rule as above, applied through SetVisibility with the force
                // flag passed through.
                if (CnSession.Instance.PreferredPlatform == PlatformTypes.BIP)
                {
                    base.SetVisibility(true, true, force);
                }
                else
                {
                    base.SetVisibility(false, false, force);
                }
            }
        }

        protected override CrDocumentInfo CreateDocumentInfo(string guid, string name, string description, string extension,
                                                             DateTime lastModifiedAt, string lastModifiedBy, DateTime createdAt,
                                                             string createdBy, bool createUniqueFilename = true)
        {
            // Forwards every argument, with false fixed in the ninth position.
            return new CrDocumentInfo(guid, name, description, extension, lastModifiedAt, lastModifiedBy, createdAt, createdBy, false, createUniqueFilename);
        }
    }
}
