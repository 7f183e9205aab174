/*
 * Runs a save in a fixed order that subclasses fill in. ExecuteCommand reads the active document's
 * name and description, gets a system and browsing model from the subclass, and may show a save
 * dialog that sets the name, path and description. It then saves the office document to a local
 * file and hands the upload to SaveToServer. The fields _objectName, _objectPath and
 * _objectDescription carry data between these steps. Local copies are collected in _tempFileList
 * and deleted in the background. The model's IgnoreBeforeSave and PreventCleaning flags are set
 * for the duration of a save and reset in the finally block.
 */
using BiControls.WarningPrompt.ViewModels;
using BiControls.WarningPrompt.Views;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.common.commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.commands

{
    /// <summary>
    /// _appModel, _objectPath and _skipped are marked NonSerialized, so a deserialized copy starts
    /// with them null or false; ExecuteCommand resets _appModel and _skipped at its start.
    /// </summary>
    [Serializable]
    public abstract class CnCommandSaveBase : CoCommandBase
    {
        [NonSerialized]
        protected CrModelApplication _appModel;
        /// <summary>
        /// When true, ExecuteCommand skips SaveToTemp and treats the local save as successful.
        /// </summary>
        protected bool _skipLocalDocumentSave;
        /// <summary>
        /// The save dialog is shown when this is true or when the target working mode differs from
        /// the document's; SaveToTemp sets it back to true after every SaveAs.
        /// </summary>
        protected bool _saveAs = true;
        protected string _objectName;
        protected string _objectExtension;
        protected string _objectDescription;
        /// <summary>
        /// SaveToTemp adds paths here, and ExecuteCommand hands them to DeleteTempFiles after each
        /// execution.
        /// </summary>
        protected List<string> _tempFileList = new List<string>();
        protected ISystemInfo _platformSystem;
        protected WorkingModes _workingMode;
        /// <summary>
        /// UpdateVisibleState hides and disables the command when the active application's working
        /// mode is in this list.
        /// </summary>
        protected List<WorkingModes> _disabledWorkingModes = new List<WorkingModes>();
        protected string _dialogTitle;
        [NonSerialized]
        protected internal List<CoOpenTreeNode> _objectPath;
        [NonSerialized]
        private bool _skipped;
        
        /// <summary>
        /// InitBaseParams is abstract and runs inside the base constructor, so derived fields set
        /// by initializers are ready but fields assigned in a derived constructor body are not yet.
        /// </summary>
        protected CnCommandSaveBase(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
            InitBaseParams();
        }

        protected CnCommandSaveBase(CoCommandBase command) : base(command)
        {
            InitBaseParams();
        }

        /// <summary>
        /// if set to true, the document is not uploaded to the BI server, but saved locally.
        /// </summary>
        private bool _localSaveOnly;
        /// <summary>
        /// if set to true, the document is not uploaded to the BI server, but saved locally.
        /// </summary>
        public bool LocalSaveOnly
        {
            get { return _localSaveOnly; }
            set { _localSaveOnly = value; }
        }

        /// <summary>
        /// A one-way switch: no code here sets _skipLocalDocumentSave back to false.
        /// </summary>
        public void SkipLocalDocumentSave()
        {
            _skipLocalDocumentSave = true;
        }
        protected override bool ExecuteCommand()
        {
            bool returnValue = false;
            _appModel = null;
            // Captured before any save step can change LogonSkipped.
            _skipped = CnSession.Instance.BoeHandler.LogonSkipped;

            try
            {
                CoLogger.Write(Name + " started");
                // If the first view's model is not an application model, the method returns false;
                // the finally block still deletes temp files and updates command states.
                _appModel = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
                if (_appModel == null)
                {
                    return false;
                }
                var officeDocument = _appModel.Document;
                _appModel.AssignConnectivityContext(false);
                // Both flags stay set until the finally block, including on early return or
                // exception.
                _appModel.IgnoreBeforeSave = true;
                _appModel.PreventCleaning = true;

                // Name fallback: DocumentInfo.Name, else DocumentTechNameBw; if both are empty,
                // _objectName keeps whatever it already held.
                if (_appModel.DocumentInfo != null && !string.IsNullOrEmpty(_appModel.DocumentInfo.Name))
                {
                    _objectName = _appModel.DocumentInfo.Name;
                }
                else if (!string.IsNullOrEmpty(_appModel.DocumentTechNameBw))
                {
                    _objectName = _appModel.DocumentTechNameBw;
                }
                // Description fallback: the description setting, then DocumentInfo.Description,
                // then the name. For example, a document named "Sales" with no description
                // anywhere gets the description "Sales".
                if (_appModel.DocumentDescription != null)
                {
                    _objectDescription = _appModel.DocumentDescription.StringValue;
                }
                else if (_appModel.DocumentInfo?.Description != null)
                {
                    _objectDescription = _appModel.DocumentInfo.Description;
                }
                else
                {
                    _objectDescription = _objectName;
                }
                // May return null; in that case it is filled from the model the dialog returns.
                _platformSystem = GetSystemInfo();
                IBrowsingModel model = CreateModel();

                if (model != null)
                {
                    CoLogger.Write(Name + " model created");
                    // The dialog is shown for save-as, or when saving into a working mode other
                    // than the document's current one.
                    if (_saveAs || _appModel.WorkingMode != _workingMode)
                    {
                        if (_workingMode != WorkingModes.Local)
                        {
                            // Transportability is checked only when the target is not local.
                            CnOpenSaveCommandsHelper.CheckDataSourcesTransportable(_appModel, _platformSystem);
                        }
                        CoLogger.Write(Name + " calling dialog");
                        // The dialog can replace model and sets _objectName to null on cancel,
                        // which the null check below uses to skip saving.
                        GetObjectUsingSaveDialog(ref model, true);
                        if (_platformSystem == null)
                        {
                            _platformSystem = model.SystemInfo;
                        }
                        // The model is rebuilt only when its system alias differs from
                        // _platformSystem; a null model.SystemInfo yields null rather than false,
                        // so no rebuild happens.
                        if (model.SystemInfo?.Alias.Equals(_platformSystem.Alias) == false)
                        {
                            model = CreateModel();
                        }
                    }

                    // Check/initialize Value of _objectName/Filename again, because in case the dialog is cancaled,
                    // _objectName is not initialized at this point, resulting in an System exception when calling "GetFullName".

                    if (_objectName != null)
                    {
                        CnSession.Instance.ActiveApplication.BeforeWorkbookSave();

                        // Permission is decided before the local save, but the local save still
                        // runs when saving is not allowed.
                        bool isSavingAllowed = IsSavingOfDocumentAllowed(model);

                        // The technical name is written only for Tlogo mode and only when saving
                        // is allowed.
                        if (isSavingAllowed && _workingMode == WorkingModes.Tlogo)
                        {
                            (_appModel).DocumentTechNameBw = _objectName;
                        }

                        // Stays true when the local save is skipped, so the server upload can
                        // still proceed.
                        bool savedLocally = true;
                        if (!_skipLocalDocumentSave)
                        {
                          savedLocally = SaveToTemp(officeDocument);
                        }

                        CoLogger.Write(savedLocally ? Name + " doc " + _objectName + " saved locally" : Name + " doc " + _objectName + " failed to be saved locally");
                        // LocalSaveOnly returns the local result regardless of permission and
                        // skips the upload, the working-mode switch and the description
                        // write-back.
                        if (_localSaveOnly)
                        {
                            CoLogger.Write("Only local Save requested");
                            return savedLocally;
                        }

                        if (savedLocally)
                        {
                            if (!isSavingAllowed)
                            {
                                return false;
                            }
                            // The upload result becomes the command's result.
                            returnValue = SaveToServer(officeDocument, model);
                            if (returnValue)
                            {
                                // The document's working mode changes only after a successful
                                // upload, followed by a redisplay.
                                if (_workingMode != _appModel.WorkingMode)
                                {
                                    _appModel.WorkingMode = _workingMode;
                                    CnSession.Instance.RaiseRedisplayNecessary();
                                }
                                // DocumentDescription may be null here; the fallback
                                // chain above does not guarantee it exists.
                                if (_appModel.DocumentDescription != null)
                                {
                                    _appModel.DocumentDescription.StringValue = _objectDescription;
                                }
                                CoLogger.Write(Name + " doc " + _objectName + " saved to server");
                            }
                            else
                            {
                                CoLogger.Write(Name + " doc " + _objectName + " failed to be saved to server", CoLogger.Severity.Error);
                            }
                        }
                    }
                }
            }
            catch (CrBoeException)
            {
                // CrBoeException propagates to the caller unchanged; the finally block still runs.
                throw;
            }
            catch (Exception ex)
            {
                // Add Message to Messenger so that the error is not hidden from the user
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
                // Any other exception is reported through the Messenger and turned into a false
                // result.
                returnValue = false;
            }
            finally
            {
                // LogonSkipped is restored only when this instance is a CnCommandSaveTlogo.
                if (this is CnCommandSaveTlogo)
                {
                    CnSession.Instance.BoeHandler.LogonSkipped = _skipped;
                }
                if (_appModel != null)
                {
                    _appModel.IgnoreBeforeSave = false;
                    _appModel.PreventCleaning = false;
                }
                // Temp files are deleted on every path out of the try block, including early
                // returns.
                DeleteTempFiles(_tempFileList);
                CommandProcessor.UpdateAllCommandStates(false, CommandContext);
                _appModel?.AfterDocumentSaveAttempt();
            }
            return returnValue;
        }

        /// <summary>
        /// Deletion runs on a background task that nobody waits for; each file's failure is
        /// swallowed so one locked file does not stop the rest.
        /// </summary>
        private static void DeleteTempFiles(ICollection<string> files)
        {
            if (files.Count < 1)
            {
                return;
            }
            Task.Run(() =>
            {
                foreach (string file in files)
                {
                    try
                    {
                        if (File.Exists(file))
                        {
                            File.Delete(file);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            });
        }

        /// <summary>
        /// Returns true when the object does not exist or the user confirms replacing it, and false
        /// when the user declines.
        /// </summary>
        protected bool HandleObjectExists(IBrowsingModel model, string message = null, string messageTextKey = null)
        {
            bool sameExtension;
            if (model.ObjectExists(_objectName, _appModel.Document.Extension, _objectPath, out sameExtension))
            {
                using (WarningDialog dialog = new WarningDialog())
                {
                    var viewmodel = new WarningDialogModel(false);
                    // The custom text is used only when both the message and its key are given;
                    // otherwise the sameExtension flag picks one of the two built-in prompts.
                    if (!string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(messageTextKey))
                    {
                        viewmodel.WarningText = CoLanguageOptions.GetLocalizedText(messageTextKey, message);
                    }
                    else if (sameExtension)
                    {
                        viewmodel.WarningText = CoLanguageOptions.GetLocalizedText("msg.DocExistsWithDifferentFileTp", "Document already exists, but has a different file type. Change file type and replace it?");
                    }
                    else
                    {
                        viewmodel.WarningText = CoLanguageOptions.GetLocalizedText("msg.DocExists", "Document already exists. Do you want to replace it?");
                    }
                    dialog.DataContext = viewmodel;
                    var retval = dialog.ShowDialog();
                    // ShowDialog returns a nullable bool, so both null and false count as a
                    // refusal.
                    return retval == true;
                }
            }
            return true;
        }
        protected CnSaveDialog GetObjectUsingSaveDialog(ref IBrowsingModel model, bool doCacheDialog)
        {
            // A path already chosen means no dialog is shown: the method returns null and leaves
            // model and _objectName unchanged.
            if (_objectPath != null)
            {
                return null;
            }

            // Cached dialogs are keyed by the concrete command type name, so each subclass reuses
            // its own dialog.
            string dialogKey = GetType().Name;
            CnSaveDialog dialog = null;

            if (doCacheDialog)
                dialog = CnSession.Instance.RetrieveOpenBrowseDialog(dialogKey) as CnSaveDialog;

            if (dialog == null)
            {
                string retrieveOpenBrowseDialogCommandProcessorName = CnSession.Instance.RetrieveOpenBrowseDialogCommandProcessorName(dialogKey);

                // BW and SAC dialogs get an extra flag that depends on whether the
                // model already has a system.
                if (model.Platform == PlatformTypes.BW || model.Platform == PlatformTypes.SAC)
                {
                    // For BW and SAC, the third constructor argument is true only when the model
                    // already has a system.
                    if (model.SystemInfo != null)
                    {
                        dialog = new CnSaveDialog(model, true, true, retrieveOpenBrowseDialogCommandProcessorName, model.Platform, _dialogTitle);
                    }
                    else
                    {
                        dialog = new CnSaveDialog(model, true, false, retrieveOpenBrowseDialogCommandProcessorName, model.Platform, _dialogTitle);
                    }
                }
                else
                {
                    dialog = new CnSaveDialog(model, retrieveOpenBrowseDialogCommandProcessorName, _dialogTitle);
                }
                // A new dialog starts expanded at the platform's root node.
                dialog.ConnectionsTree.ExpandedNodeIdOnInitialization = BrowsingModelHelper.GetRootNodeId(model.Platform);
                if (doCacheDialog)
                    CnSession.Instance.StoreOpenBrowseDialog(dialogKey, dialog);
            }
            else
            {
                // A cached dialog is refreshed instead of rebuilt.
                dialog.Refresh();
            }
            
            dialog.ObjectName = _objectName;
            dialog.Description = _objectDescription;
            // The tree expands to the path stored on the document; only when that path is empty
            // does it fall back to the subclass's document id.
            if (_appModel.DocumentModelPath != null && _appModel.DocumentModelPath.Count > 0)
            {
                dialog.InitExpandedNodeId(_appModel.DocumentModelPath);
            }
            else
            {
                var documentId = GetDocumentId(model);
                if (documentId != null)
                    dialog.InitExpandedNodeId(documentId);
            }

            dialog.ShowModalDialog();
            // The wait cursor is set after the modal dialog closes, while the save continues.
            Cursor.Current = Cursors.WaitCursor;
            if (dialog.DialogResult == DialogResult.OK)
            {
                // On OK, the path and description are taken and the caller's model is replaced
                // with the dialog's browsing model; any other result clears _objectName.
                RetrieveDialogResult(dialog);
                model = dialog.CurrentBrowsingModel;
            }
            else
            {
                _objectName = null;
            }
            return dialog;
        }

        protected abstract ISystemInfo GetSystemInfo();

        protected abstract string GetDocumentId(IBrowsingModel model);

        protected virtual void RetrieveDialogResult(CnSaveDialog dialog)
        {
            // Subclasses overriding this must still set _objectPath, or the next dialog call shows
            // the dialog again.
            _objectPath = dialog.GetObjectPath();
            _objectDescription = dialog.Description;
        }
        /// <summary>
        /// The default allows every save; subclasses override this to block the upload after the
        /// local save.
        /// </summary>
        protected virtual bool IsSavingOfDocumentAllowed(IBrowsingModel model)
        {
            return true;
        }

        // returns false if the save was aborted by the user - this has to be communicated to the caller 
        // because the document save via SaveAs does not work correctly when the user is aborting the 
        // save operation in the XL SaveDialog. In this case, instead of creating an Exception, false is 
        // communicated back.
        protected virtual bool SaveToTemp(ICrOfficeDocument document)
        {
            bool success = false;

            // The subclass-built document info supplies the header and the file name used for both
            // the upload and the download folder.
            CrDocumentInfo documentInfo = GetDocumentInfo(document);
            if (_appModel != null)
            {
                _appModel.DocumentHeader = documentInfo.Header;
            }

            string filename = documentInfo.LocalFileName + documentInfo.Extension;
            string uploadFile = Path.Combine(CnOpenSaveCommandsHelper.GetUploadFolder(), filename);
            string temporaryFileName = Path.Combine(CnOpenSaveCommandsHelper.GetDownloadFolder(), filename);

            // A document with no path, or one stored anywhere other than these two files, is
            // copied with SaveAs into the download folder; a document already at either path is
            // saved in place. The path comparison ignores case.
            if (string.IsNullOrEmpty(document.Path) ||
                (!string.Equals(document.FullName, uploadFile, StringComparison.CurrentCultureIgnoreCase)
                && !string.Equals(document.FullName, temporaryFileName, StringComparison.CurrentCultureIgnoreCase)))
            {
                // An existing file at the target is removed first so SaveAs does not run into it.
                if (File.Exists(temporaryFileName))
                {
                    File.Delete(temporaryFileName);
                }
                int fileFormat = document.FileFormat;
                // When a different target extension was chosen, the file format is mapped from
                // that extension, with the current format as fallback.
                if (!string.IsNullOrEmpty(_objectExtension) && !_objectExtension.Equals(document.Extension))
                {//change extension
                    fileFormat = CnOpenSaveCommandsHelper.GetFileFormat(_objectExtension, fileFormat);
                }
                if (document.SaveAs(temporaryFileName, fileFormat, false))
                {
                    // The path read after SaveAs is recorded for deletion in ExecuteCommand's
                    // finally block.
                    _tempFileList.Add(document.FullName);
                    _saveAs = true;
                    // A save the application marked as canceled counts as a failure even though
                    // SaveAs returned true.
                    success = !CnSession.Instance.ActiveApplication.SaveCanceled;
                }

                // Checked after the SaveAs; it only posts an error message and does not change
                // success.
                if (document.FullName.ToLower().StartsWith("http"))
                {
                    // this is problematic with external storage providers supporting the save-as (e.g Google-drive or MS-365) feature because not uploading these external
                    // documents is not so straightforward as with documents that are stored on the BI Server
                    CoMessengerConfig msg = new CoMessengerConfig(CoeMessageType.Error, 112006);
                    CnSession.Instance.Messenger.Add(msg);
                }
            }
            else
            {
                if (document.Save())
                {
                    success = !CnSession.Instance.ActiveApplication.SaveCanceled;
                }
            }
            return success;
        }

        /// <summary>
        /// Rebuilds the model path from node ids; with no _objectPath it leaves an empty list. A
        /// non-null _objectPath must contain at least one node, because the last entry is indexed.
        /// A null last id is replaced by documentId.
        /// </summary>
        protected void SetDocumentModelPath(string documentId)
        {
            _appModel.DocumentModelPath = new List<string>();
            if (_objectPath == null)
            {
                return;
            }
            foreach (CoOpenTreeNode treeNode in _objectPath)
            {
                _appModel.DocumentModelPath.Add(treeNode.Id);
            }
            if (_appModel.DocumentModelPath[_appModel.DocumentModelPath.Count - 1] == null)
            {
                _appModel.DocumentModelPath[_appModel.DocumentModelPath.Count - 1] = documentId;
            }
        }
        /// <summary>
        /// For Tlogo mode, the name goes into the first (guid) argument and the description into
        /// the name argument; other modes pass an empty guid. The extension falls back to the
        /// document's own.
        /// </summary>
        private CrDocumentInfo GetDocumentInfo(ICrOfficeDocument document)
        {
            if (_workingMode != WorkingModes.Tlogo)
            {
                return CreateDocumentInfo("", _objectName, _objectDescription, _objectExtension ?? document.Extension, DateTime.Now, "", DateTime.Now, "");
            }
            else
            {
                return CreateDocumentInfo(_objectName, _objectDescription, "", _objectExtension ?? document.Extension, DateTime.Now, "", DateTime.Now, "");
            }
        }

        protected abstract bool SaveToServer(ICrOfficeDocument officeDocument, IBrowsingModel browsingModel);

        protected abstract IBrowsingModel CreateModel();

        /// <summary>
        /// The command starts disabled; UpdateVisibleState enables it once an active application
        /// exists.
        /// </summary>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            IsContextDependent = true;
            Visible = true;
            IsChanging = false;
            Enabled = false;
            base.IsOpeningOrSavingDocument = true;
            AlwaysUpdate = true;
        }

        protected abstract void InitBaseParams();

        protected abstract CrDocumentInfo CreateDocumentInfo(string guid, string name, string description, string extension, DateTime lastModifiedAt, string lastModifiedBy, DateTime createdAt, string createdBy, bool createUniqueFilename = true);

        /// <summary>
        /// Disabled and hidden in the listed working modes; otherwise visible, and enabled only
        /// when an active application exists.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            if (CnSession.Instance.ActiveApplication != null && _disabledWorkingModes.Contains(CnSession.Instance.ActiveApplication.WorkingMode))
            {
                Enabled = false;
                Visible = false;
            }
            else
            {
                var model = CnSession.Instance.ActiveApplication;
                Enabled = model != null;
                Visible = true;
            }

        }
    }
}
