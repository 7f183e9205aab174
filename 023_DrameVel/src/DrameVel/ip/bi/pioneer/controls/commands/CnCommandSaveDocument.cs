using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Interfaces.Logging;
using Debug = System.Diagnostics.Debug;
using dramevel.ip.bi.pioneer.controls.opendialogs;

namespace dramevel.ip.bi.pioneer.controls.commands
{
  /// <summary>
  /// Base Class to open and handle Dialogs to save a document.
  /// </summary>
  [Serializable]
  [System.Runtime.InteropServices.GuidAttribute("0E50469B-0320-480A-9DCE-26F41904DF42")]
  public abstract class CnCommandSaveDocument : CnCommandSaveBase
  {
    protected override void Init()
    {
      Init("dramevel.ip.bi.pioneer.core.command.saveDocument", -1, CoLanguageOptions.GetLocalizedText("cmd.docs.os.savecmd", "Save Document",
        new object[0]));
    }

    [NonSerialized]
    protected BrowsingServiceProvider _provider;
    //true if PathOrNameChanged sets bPathOrNameChanged to true
    [NonSerialized]
    protected bool _pathOrNameChanged;

    /// <summary>
    /// Constructor
    /// <seealso cref="CoCommandBase"/>
    /// </summary>
    protected CnCommandSaveDocument(CoCommandProcessor commandProcessor) : base(commandProcessor)
    {
    }

    /// <summary>
    /// Constructor
    /// <seealso cref="CoCommandBase"/>
    /// </summary>
    protected CnCommandSaveDocument(CoCommandBase command) : base(command)
    {
    }

    protected override void InitBaseParams()
    {
      _workingMode = WorkingModes.LocalAndServer;
      _disabledWorkingModes.Add(WorkingModes.Local);//Openin local document in Web
      _dialogTitle = CoLanguageOptions.GetLocalizedText("tit.docs.dlg.saveas.title", "Save Document As...", new object[0]);
    }

    /// <summary>
    /// Creates a new model instance.
    /// </summary>
    /// <returns>A new model instance.</returns>
    protected override IBrowsingModel CreateModel()
    {
      return CnOpenSaveCommandsHelper.BoeCreateModel(_platformSystem);
    }

    /// <summary>
    /// Returns whether the check could be made at all; the out flag says whether a rename or move
    /// was found. A false return leaves the flag false, and callers treat that as "nothing to
    /// check".
    /// </summary>
    private bool PathOrNameChanged(string currentDocumentName, out bool pathOrNameChanged)
    {
      pathOrNameChanged = false;

      //we are probably in the midst of init
      if ((currentDocumentName == null) || (_appModel?.DocumentInfo == null))
      {
        return false;
      }

      //check if the name has changed
      if (currentDocumentName != _appModel.DocumentInfo.Name)
      {
        pathOrNameChanged = true;
        CoLogger.Write("PathOrNameChanged: iCurrentDocumentName != mAppModel.DocumentInfo.Name", CoLogger.Severity.Information);
        return true;
      }

      if (_appModel.DocumentModelPath == null)
      {
        return false;
      }

      //new documents - have to get the path from the browsing view where the user wants to save
      if (_appModel.DocumentModelPath.Count == 0)
      {
        pathOrNameChanged = true;
        CoLogger.Write("AppModel.DocumentModelPath.Count == 0; which means new document", CoLogger.Severity.Information);
        return true;
      }

      //root document
      if (_appModel.DocumentModelPath.Count <= 1)
      {
        return false;
      }

      //check if the parent folder has changed
      if (_objectPath == null)
      {
        pathOrNameChanged = true;
        CoLogger.Write("ObjectPath == null", CoLogger.Severity.Information);
        return true;
      }

      //check if the document has been moved
      if (_objectPath.Count <= 1)
      {
        return false;
      }

      // The second-to-last path entry is the parent folder chosen in the dialog; its CUID is
      // compared with the parent stored in the app model path, which ends with the document
      // itself.
      ICrInfoObjectWrap objectWrap = _objectPath[_objectPath.Count - 2].InfoObject as ICrInfoObjectWrap;
      if (objectWrap == null)
      {
        return false;
      }

      var documentParentCuidViaInfoObject = objectWrap.Cuid;
      var documentParentCuidViaAppModel = _appModel.DocumentModelPath[_appModel.DocumentModelPath.Count - 2];

      // Still returns true when the parents match: the comparison ran, it just found no move.
      if (!documentParentCuidViaInfoObject.Equals(documentParentCuidViaAppModel))
      {
        pathOrNameChanged = true;
        CoLogger.Write("DocumentParentCuidViaInfoObject not equal to DocumentParentCuidViaAppModel", CoLogger.Severity.Information);
      }

      return true;
    }

    /// <summary>
    /// Creates a new InfoObject.
    /// </summary>
    /// <returns>ID of the created InfoObject.</returns>
    protected virtual string CreateInfoObject(
      IBrowsingModel model, long documentSizeOnDisk)
    {
      // The last path entry is the object being saved; property 0 holds its name. A path of one
      // entry places the object in the root folder.
      string objectName = _objectPath[_objectPath.Count - 1].GetPropertyValue(0).ToString();
      string objectDesc = _objectDescription;
      string typeAsString = model.BrowsingObjectTypes.DefaultObjectType;
      CoOpenTreeNode folder = _objectPath.Count > 1 ? _objectPath[_objectPath.Count - 2] : model.GetRootFolder();
      return model.CreateObject(objectName, typeAsString, objectDesc, folder, documentSizeOnDisk);
    }

    protected void UpdateInfoObject(string documentId, IBrowsingModel model)
    {
      if (model is IBoeBrowsingModel boeBrowsingModel)
      {
        // Passes the fixed header version "2.0" along with the new description.
        boeBrowsingModel.UpdateObject(documentId, _objectDescription, "2.0");
      }
    }

    /// <summary>
    /// Non-BOE models never report the new format, so for them a format change is decided only by
    /// what the BOE model requests.
    /// </summary>
    protected bool IsInfoObjectNewAoFormat(string documentId, IBrowsingModel model)
    {
      if (model is IBoeBrowsingModel boeBrowsingModel)
      {
        return boeBrowsingModel.IsInfoObjectNewAoFormat(documentId);
      }

      return false;
    }

    /// <summary>
    /// A null, empty or nonexistent path yields 0 rather than throwing.
    /// </summary>
    protected long GetDocumentSizeOnDisk(string fullDocumentName)
    {
      long sizeDoc = 0;
      if (string.IsNullOrEmpty(fullDocumentName))
      {
        return sizeDoc;
      }
      if( !System.IO.File.Exists(fullDocumentName))
      {
        return sizeDoc;
      }
      System.IO.FileInfo fileInfo = new System.IO.FileInfo(fullDocumentName);
      sizeDoc = fileInfo.Length;

      return sizeDoc;
    }

    /// <summary>
    /// Updates the property values of the browsing node
    /// </summary>
    /// <param name="documentSizeOnDisk">The document size of the local saved document</param>
    /// <returns>true if update was successfully otherwise false</returns>
    protected bool UpdateTreeNode(long documentSizeOnDisk)
    {
      if (_objectPath.Count == 0)
      {
        return false;
      }

      CoOpenTreeNode node = _objectPath[_objectPath.Count - 1];
      if( node == null)
      {
        return false;
      }
      var boeDocumentInfoWrap = node.InfoObject as ICrDocumentInfoObjectWrap;
      if (boeDocumentInfoWrap != null)
      {
        double size;
        // -1 means no local size is known, so the server size is shown instead; for example
        // 2,560,000 bytes becomes "2,500 KB".
        if (documentSizeOnDisk != -1)
        {
          size = documentSizeOnDisk / 1024d;
        }
        else
        {
          size = boeDocumentInfoWrap.Size / 1024d;
        }

        var sizeUnit = 
          CoLanguageOptions.GetLocalizedText("prp.docbrs.sizeunit", "{0} KB", size.ToString("N0"));
        // Property 2 holds the size text and property 1 the description in the browsing view.
        node.SetPropertyValue(2, sizeUnit);
        node.SetPropertyValue(1, _objectDescription);
      }
      else
      {
        node.SetPropertyValue(2, "");
      }

      return true;
    }

    protected void DeleteCurrentTreeNode(IBrowsingModel model)
    {
      if (_objectPath.Count == 0)
      {
        return;
      }

      CoOpenTreeNode node = _objectPath[_objectPath.Count - 1];
      if( node == null)
      {
        return ;
      }
      model.DeleteNode(node);
    }

    /// <summary>
    /// Sets the Document related model path attribute -> fetches the model path from BOE
    /// </summary>
    /// <param name="model">Browsing model</param>
    protected void SetDocumentModelPath(IBrowsingModel model)
    {
      //documentId will not be null for bundle, report or folder,
      //it could be null for a new document
      string documentId = GetDocumentId(model);
      // Always rebuilt from scratch, so a stale path never survives. With no ID the list stays
      // empty, which marks the document as new.
      _appModel.DocumentModelPath = new List<String>();
      if (model != null && !string.IsNullOrEmpty(documentId))
      {
        foreach (CoOpenTreeNode node in model.GetPathToRoot(documentId))
        {
          _appModel.DocumentModelPath.Add(node.Id);
        }
      }

      // The document ID is appended if GetPathToRoot did not already end with it, so the list
      // always ends with the document.
      if (!string.IsNullOrEmpty(documentId) && !_appModel.DocumentModelPath.Contains(documentId))
      {
        _appModel.DocumentModelPath.Add(documentId);
      }
    }

    protected bool IsNewFile()
    {
      // An empty model path marks a document never saved to the server.
      return(_appModel.DocumentModelPath.Count == 0);
    }

    /// <summary>
    /// Queries some preconditions.
    /// </summary>
    /// <returns>
    /// True, if saving is allowed. Otherwise false.
    /// </returns>
    protected override bool IsSavingOfDocumentAllowed(IBrowsingModel model)
    {
      if (!base.IsSavingOfDocumentAllowed(model))
      {
        return false;
      }

      //take care that the model path is set
      if (_appModel.DocumentModelPath == null)
      {
        SetDocumentModelPath(model);
      }
      bool newFile = IsNewFile();

      bool pathOrNameChanged = false;
      // For an existing file whose rename or move could not be checked, saving is allowed without
      // the object-exists prompt.
      if (!newFile && !(PathOrNameChanged(_objectName, out pathOrNameChanged)))
      {
        CoLogger.Write("PathOrNameChanged returned false! IsSaveOfDocumentAllowed returns true", CoLogger.Severity.Warning);
        return true;
      }

      // Stored for SaveToServerInner, which decides between create and update from it.
      _pathOrNameChanged = pathOrNameChanged;

      bool objectExistsHandlingSuccess = true;
      //check if the document already exists
      if (newFile || pathOrNameChanged)
      {
        objectExistsHandlingSuccess = HandleObjectExists(model);
      }

      return objectExistsHandlingSuccess;
    }

    protected override bool SaveToServer(
      ICrOfficeDocument officeDocument, IBrowsingModel browsingModel)
    {
      try
      {
        return SaveToServerInner(officeDocument, browsingModel);
      }
      finally
      {
        // Runs even when saving throws, so browsing views reload server contents after any
        // attempt.
        BrowsingModelHelper.MarkAllBrowsingModelsDirty(_platformSystem, true);
        if (browsingModel != null)
        {
          ISystemInfo systemInfo = browsingModel.SystemInfo;
          if (systemInfo == null)
          {
          }
          else
          {
            BrowsingModelHelper.MarkAllBrowsingModelsDirty(systemInfo, true);
          }
        }
      }
    }

    protected virtual bool SaveToServerInner(
      ICrOfficeDocument officeDocument, IBrowsingModel browsingModel)
    {
      if (officeDocument == null || browsingModel == null)
      {
        return false;
      }

      IBoeBrowsingModel boeBrowsingModel = browsingModel as IBoeBrowsingModel;
      // Only BOE and SAC platform models are supported; SAC models skip all BOE-specific steps
      // below through the null-conditional calls.
      if (boeBrowsingModel == null && !(browsingModel is BiControls.OpenDialogs.BrowsingModel.SacPlatformBrowsingModel))
      {
        return false;
      }

      string documentId = GetDocumentId(browsingModel);
      long documentSizeOnDisk = GetDocumentSizeOnDisk(officeDocument.FullName);
      bool crossPlatformSave = false;

      string documentExtension = _appModel.Document.Extension;

      //we are saving for the first time from MSOffice application
      if (_objectPath != null)
      {
        // Save a document for the first time or when document name or path parameters of existing document were changed.
        bool newFile = IsNewFile();
        // Info object format is based on the current browsing model; Format changed for exising object
        bool formatChanged = IsInfoObjectNewAoFormat(documentId, browsingModel) != (boeBrowsingModel?.IsNewBoeFormatRequested() ?? false) && !newFile;
        // A working mode of 0 means none is recorded yet, which is not treated as a platform
        // switch.
        crossPlatformSave = (_appModel.WorkingMode != 0 && _appModel.WorkingMode != _workingMode);

        CoLogger.Write($"IsNewFile: {newFile}, FormatChanged: {formatChanged}, " + 
          $"PathChanged: {_pathOrNameChanged}, CrossPlatformSave: {crossPlatformSave}", CoLogger.Severity.Information);
        if ( _pathOrNameChanged || newFile || crossPlatformSave)
        {
          // The out parameter is discarded; only existence decides between update and create.
          if (browsingModel.ObjectExists(_objectName, documentExtension, _objectPath, out _))
          {
            //We have to check the format and create a new info object if the format has changed.
            if (formatChanged)
            {
              //create info object
              documentId = CreateInfoObject(browsingModel, documentSizeOnDisk);
              CoLogger.Write($"Create new InfoObject because format of object {_objectName} changed", CoLogger.Severity.Information);

              //delete the old tree node; important so that the current object db gets
              //refreshed!
              DeleteCurrentTreeNode(browsingModel);
            }
            else
            {
              //maybe change description
              bool bSuccess = UpdateTreeNode(documentSizeOnDisk);
              // For BOE models the ID is looked up by name and folder, because the path node may
              // belong to another object of that name.
              if (browsingModel is BoeBrowsingModel concreteBoeBrowsingModel)
              {
                documentId = concreteBoeBrowsingModel.GetObjectId(_objectName, documentExtension, _objectPath);
              }
              else if (bSuccess && _objectPath != null && _objectPath.Count > 0)
              {
                documentId = _objectPath[_objectPath.Count - 1].Id;
              }
              UpdateInfoObject(documentId, browsingModel);
            }
          }
          else
          {
            //create info object
            documentId = CreateInfoObject(browsingModel, documentSizeOnDisk);
            CoLogger.Write($"Create new InfoObject because object {_objectName} does not exist, new documentId: {documentId}", CoLogger.Severity.Information);
          }
        }
        else if (formatChanged)
        {
          //create info object
          documentId = CreateInfoObject(browsingModel, documentSizeOnDisk);
          CoLogger.Write($"Create new InfoObject because format of object {_objectName} changed", CoLogger.Severity.Information);

          //delete the old tree node; important so that the current object db gets refreshed!
          DeleteCurrentTreeNode(browsingModel);
        }
        else
        {
          bool bSuccess = UpdateTreeNode(documentSizeOnDisk);

          if (bSuccess && _objectPath != null && _objectPath.Count > 0)
          {
            documentId = _objectPath[_objectPath.Count - 1].Id;
          }
          UpdateInfoObject(documentId, browsingModel);
        }
      }
      else if (documentId != null)
      {
        //correction of document header
        UpdateInfoObject(documentId, browsingModel);
      }

      // Without a server object there is nothing to upload to.
      if (documentId == null)
      {
        return false;
      }

      //move the document to the upload directory. We must not upload the file
      //from the download directory, since after the first edit the already uploaded
      //file would be changed on the local filesystem.
      string uploadFolder = CnOpenSaveCommandsHelper.GetUploadFolder();
      var uploadDirectoryInfo = new DirectoryInfo(uploadFolder);
      if (!uploadDirectoryInfo.Exists)
      {
        uploadDirectoryInfo.Create();
      }

      var sServerLocation = boeBrowsingModel?.GetServerLocation(documentId) ?? String.Empty;

      if (_saveAs)
      {
        if (!crossPlatformSave)
        {
          UpdateAppModelDocLocation( sServerLocation, documentId);
        }
        //save the file name with path as it is on the place to file system is valid
        officeDocument.SaveAs(officeDocument.FullName, false/*iIsSaveAsCopy*/, false/*iShowMessage*/);
      }

      string uploadPath = Path.Combine(uploadFolder, Path.GetFileName(officeDocument.FullName));

      // When the document already lives in the upload folder, copying onto itself would fail, so
      // it is only saved in place.
      if (! uploadPath.Equals(officeDocument.FullName) )
      {
        var fileInfo = new FileInfo(uploadPath);
        if (fileInfo.Exists)
        {
          // File.Copy without overwrite throws on an existing target, so any earlier copy is
          // removed first.
          fileInfo.Delete();
        }

        // Registered as temporary so the upload copy is cleaned up later.
        _tempFileList.Add(uploadPath);
        System.IO.File.Copy(officeDocument.FullName, uploadPath);
      }
      else
      {
        //save the file name with path as it is on the place to file system is valid
        officeDocument.SaveAs(officeDocument.FullName, false/*iIsSaveAsCopy*/, false/*iShowMessage*/);
      }

      //initialize the upload service as soon as we created a document info object
      if(_provider == null)
      {
        // The provider is created once per command and reused; the owner is the last hierarchical
        // node with an ID in the path.
        CrDocumentInfo di = new CrDocumentInfo(documentId, _objectName, "", documentExtension, DateTime.Now, "", DateTime.Now, "", false, true)
        {
          Description = _objectDescription,
          Owner = _objectPath?.LastOrDefault(p => !string.IsNullOrWhiteSpace(p.Id) && p.HierarchicalNode)?.Id
        };
        _provider = new BrowsingServiceProvider(_platformSystem, di);
      }
      CrAbstractUploadDocumentService service = _provider.CreateUploadService();
      service.SetDocumentId(documentId);
      service.SetDocumentPath(uploadPath);

      service.Upload();

      // The server may assign a different GUID on upload, so the returned one replaces the local
      // ID for everything that follows.
      _appModel.ServerDocumentId = documentId = service.GetDocumentInfo().Guid;

      //do an additional update if cross platform save
      if( crossPlatformSave)
      {
        // For a cross-platform save the location is set only after upload, so it uses the GUID
        // confirmed by the server.
        UpdateAppModelDocLocation(sServerLocation, documentId);
      }

      CrDocumentInfo info = service.GetDocumentInfo();

      _appModel.CreatedAt.Value = info.CreatedAt;
      _appModel.CreatedBy.Value = info.CreatedBy;

      _appModel.LastModifiedAt.Value = info.LastChangedAt;
      _appModel.LastModifiedBy.Value = info.LastChangedBy;

      _appModel.DocumentName.Value = info.Name;
      _appModel.DocumentDescription.Value = info.Description;
      _appModel.DocumentHeader = info.Header;
      _appModel.DocumentInfo = info;

      if( boeBrowsingModel != null)
      {
        boeBrowsingModel.SaveBoeIdsOfDataSources();
      }

      //now make sure that the current document location is known
      SetDocumentModelPath(browsingModel);

      //finally, the local file may have been downloaded by BI Launch Pad
      //and received the name as on the server
      string sCorrectLocalFileNameWithExt = info.LocalFileNameWithExtension;
      if( !(officeDocument.Name.Equals(sCorrectLocalFileNameWithExt)))
      {
        string oldFileName = officeDocument.FullName;
        string newDocumentLocalFileName =
          Path.Combine(CnOpenSaveCommandsHelper.GetDownloadFolder(), sCorrectLocalFileNameWithExt);
        if( System.IO.File.Exists(newDocumentLocalFileName))
        {
          // SaveAs is called with a name that may already exist, so any old file of that name is
          // deleted first.
          System.IO.File.Delete(newDocumentLocalFileName);
        }

        // If the rename fails, the user is informed and saving still counts as a success.
        if(!(officeDocument.SaveAs(newDocumentLocalFileName, false, true)))
        {
          //maybe file is blocked	
          CoMessengerConfig msgConfig = new CoMessengerConfig(CoeMessageType.Success, 105098)
          { Var1 = newDocumentLocalFileName };
          CnSession.Instance.Messenger.Add(msgConfig);
        }
        else
        {
          // The file under the old name is no longer in use and is queued for cleanup.
          _tempFileList.Add(oldFileName);
        }
      }

      //success; reset flags
      CoLogger.Write("Setting Workbook.Saved = true", CoLogger.Severity.Verbose);
      _appModel.Document.Saved = true;

      var obItem = new CoRecentDocumentInfo(documentId,
        info.Name,
        documentExtension, _platformSystem);
      // The recent list is chosen by the host application; any host other than Excel falls back to
      // the Presentations list.
      CoRecentDocumentUtil.DocumentType =
        CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSExcel ?
          CoRecentDocumentUtil.RecentDocumentType.Workbooks : CoRecentDocumentUtil.RecentDocumentType.Presentations;
      CoRecentDocumentUtil.GetRecentDocumentsList().Add(obItem);

      //Raise message: Document '{0}' was successfully saved
      CnSession.Instance.Messenger.Add(MessageHelper.CreateInfo(
          $"Document '{info.Name}' was successfully saved.",
          108022,
          info.Name));

      return true;
    }
    
    protected void UpdateAppModelDocLocation( string serverLocation, string documentId)
    {
      _appModel.ServerLocation = serverLocation;
      _appModel.WorkingMode = _workingMode;
      // An empty system ID leaves any previously stored one in place.
      if (!string.IsNullOrWhiteSpace(_platformSystem?.SystemId))
      {
        _appModel.SystemId = _platformSystem.SystemId;
      }
      _appModel.ServerDocumentId = documentId;
    }

    /// <summary>
    /// Creates a server&system object and gives information about server&system settings.
    /// </summary>
    /// <returns>The ServerInfo</returns>
    protected override ISystemInfo GetSystemInfo()
    {
      // not an option from the MenuAndRibbon: Always default the appmodel settings and not the ribbon settings
      return CnOpenSaveCommandsHelper.GetBoeSystem(_appModel, true/*useProductLocaleToDetermineBoeLanguage*/);
    }

    protected override string GetDocumentId(IBrowsingModel model)
    {
      String returnValue = null;

      // Only server working modes carry an ID; in every other mode this returns null.
      if (_appModel.WorkingMode != WorkingModes.LocalAndServer &&
          _appModel.WorkingMode != WorkingModes.Server)
      {
        //document is not saved on server or is in local working mode,
        //no call to getdocumentinfo necessary, no need to care about ID
        //in local mode, if the document hasn't been saved on the server via
        //this flexversion yet, it will have no ID because it has only been copied by
        //bilp or VBS and the fo-active document settings haven't been applied to it yet,
        //cf. J2EE-2088785 - [Flex Linking] After renaming a Document on the BOE Server, remote
        //data sources can NOT find the referenced local Documents
        //-localOnly mode : if doc has been linked to InfoObject, set up id/ file down load received
        //application setup
        return returnValue;
      }

      // Without a stored ID, the object is looked up by name and location, so a reverted copy does
      // not reuse an old ID. A failed lookup is logged and leaves the result null.
      if (string.IsNullOrEmpty(_appModel.ServerDocumentId))
      {
        //JIRA/BI-4455 for reverted copies of documents which were previously saved
        //the documentid should not be reused, find the document info object
        try
        {
          if (!string.IsNullOrEmpty(_appModel.ServerLocation))
          {
            returnValue = model.GetObjectId(
              Path.GetFileNameWithoutExtension(_appModel.Document.Name),
              model.BrowsingObjectTypes.DefaultObjectType,
              _appModel.ServerLocation);
          }
        }
        catch (Exception ex)
        {
          //log try to look for info object
          CoLogger.Write(ex, CoLogger.Severity.Error);
        }
      }
      else
      {
        returnValue = _appModel.ServerDocumentId;
      }

      return returnValue;
    }

    /// <summary>
    /// Retrieves and stores the content of the corresponding object dialog.
    /// </summary>
    protected override void RetrieveDialogResult(CnSaveDialog dialog)
    {
      base.RetrieveDialogResult(dialog);

      _objectName = dialog.ObjectName;
    }

    #region IEtCommand Members
    protected virtual bool IsValidPlatform(PlatformTypes platform)
    {
      return (platform == PlatformTypes.BIP || platform == PlatformTypes.SAC);
    }

    public override void UpdateVisibleState(CoCommandContext commandContext)
    {
      //visibility is not dynamically changed when preferred platform is NONE
      //Error message will be shown instead when executed
      if (CnSession.Instance.PreferredPlatform == PlatformTypes.None)
      {
        base.UpdateVisibleState(commandContext);
        return;
      }

      if (IsValidPlatform(CnSession.Instance.PreferredPlatform))
      {
        Enabled = true;
        Visible = true;
      }
      else //enable this menu/ribbon button only if the preferred platform is boe for current user
      {
        Enabled = false;
        Visible = false;
      }
    }

    public override void UpdateVisibleState(bool force)
    {
      //visibility is not dynamically changed when preferred platform is NONE
      //Error message will be shown instead when executed
      if (CnSession.Instance.PreferredPlatform == PlatformTypes.None)
      {
        base.UpdateVisibleState(force);
        return;
      }

      if (IsValidPlatform(CnSession.Instance.PreferredPlatform))
      {
        SetVisibility(true, true, force);
      }
      else //enable this menu/ribbon button only if the preferred platform is boe for current user
      {
        SetVisibility(false, false, force);
      }
    }
    #endregion
  }
}
