/*
 * Opens a document for a command, either through a browse dialog or from a preset document id.
 * ExecuteCommand first resolves the system info, unless the command was launched with a file. With
 * no document id it shows a browse dialog that is kept per command type and reused. With an id it
 * lets the subclass resolve the object. If either path leaves _infoObject set, the subclass loads
 * it through GetObjectFromServer. A DocumentNotFoundOnServerException drops the document from the
 * recent list and shows an error, and any other exception goes to the session messenger.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using dramevel.ip.bi.pioneer.core.documents.caching;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.Exceptions;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.controls.commands
{
  /// <summary>
  /// Fields marked NonSerialized are left out of serialization, so only _minorVersion, _dialogTitle
  /// and _logFileContent from this class travel with a serialized command.
  /// </summary>
  [Serializable]
  public abstract class CnCommandOpenBase : CoCommandBase
  {
    //-----------
    #region Fields

    [NonSerialized]
    protected ICrDocumentCachingService _documentCachingService;
    /// <summary>
    /// A non-null value here makes ExecuteCommand call GetObjectFromServer. It also makes
    /// GetObjectFromOpenDialog return before showing the dialog.
    /// </summary>
    [NonSerialized]
    protected object _infoObject;

    [NonSerialized]
    protected List<RsAoObjXref> _TlogoRefTable = new List<RsAoObjXref>();
    [NonSerialized]
    protected ISystemInfo _platformSystem;
    [NonSerialized]
    protected string _documentId;
    [NonSerialized]
    protected string _browsingType;
    [NonSerialized]
    protected string _documentLastChangedAt;
    /// <summary>
    /// When true, ExecuteCommand keeps the _platformSystem already set through SystemInfo instead
    /// of calling GetSystemInfo.
    /// </summary>
    [NonSerialized]
    private bool _isLaunchedWithFile;
    /// <summary>
    /// Filled with the selected node's path, taken relative to the browsing model's root folder id.
    /// </summary>
    [NonSerialized]
    protected List<string> _documentModelPath = new List<string>();
    [NonSerialized]
    protected CrModelApplication _appModel;
    protected int _minorVersion;
    [NonSerialized]
    private bool _supportMultipleOpeningOfSameDocument = true;
    /// <summary>
    /// Used as the browse dialog's title and written into the log content at the end of
    /// ExecuteCommand.
    /// </summary>
    protected string _dialogTitle;
    /// <summary>
    /// Holds what GetLogFileContent returns. ExecuteCommand overwrites it, either on the
    /// null-system early return or after the try block.
    /// </summary>
    private string _logFileContent = String.Empty;
    /// <summary>
    /// Copy of the session's LogonSkipped value taken at the start of ExecuteCommand, so the
    /// finally block can restore it.
    /// </summary>
    [NonSerialized]
    private bool _skipped;

    #endregion
    //-----------
    #region Constructors 
    protected CnCommandOpenBase(CoCommandProcessor commandProcessor)
      : base(commandProcessor)
    {
      // Called from the base constructor, so a derived constructor body has not run yet when the
      // override executes.
      InitBaseParams();
    }

    protected CnCommandOpenBase(CoCommandBase command)
      : base(command)
    {
      InitBaseParams();
    }
    #endregion
    //-----------
    #region Command Related Methods

    protected override void Init(string name, int iconId, string text)
    {
      // Opening commands start disabled and are flagged as opening or saving a document.
      base.Init(name, iconId, text);
      IsContextDependent = false;
      Visible = true;
      IsChanging = false;
      Enabled = false;
      IsOpeningOrSavingDocument = true;
    }

    protected abstract void InitBaseParams();

    protected abstract IBrowsingModel CreateModel();

    protected abstract ISystemInfo GetSystemInfo();

    /// <summary>
    /// Its result is the value ExecuteCommand returns.
    /// </summary>
    protected abstract bool GetObjectFromServer(ICrOfficeApplication officeApplication, IBrowsingModel model);

    /// <summary>
    /// Loading only follows if this leaves _infoObject non-null.
    /// </summary>
    protected abstract void GetObjectFromId(ISystemInfo systemInfo);

    #region CACHING related methods

    /// <summary>
    /// Returning null means no change timestamp is available for the cache check.
    /// </summary>
    protected virtual string GetDocumentLastChangedAt(object selectedDocument)
    {
      return null;
    }

    protected bool IsCacheUpToDate()
    {
      // False while no caching service exists, for example before InitCachingService has run.
      return _documentCachingService != null && _documentCachingService.IsCacheUpToDate(_documentLastChangedAt);
    }

    protected virtual bool GetObjectFromCache(ISystemInfo systemInfo)
    {
      // The base version only creates the service and reports a cache miss. An override returning
      // true makes GetObjectFromOpenDialog leave _infoObject unset, which skips the server load.
      InitCachingService(systemInfo);
      return false;
    }

    protected void InitCachingService(ISystemInfo systemInfo)
    {
      CrDocumentCachingServiceFactory factory = new CrDocumentCachingServiceFactory(new CrDocumentCachingServerCapabilityCheck());
      // Replaces any earlier service with one bound to the current _documentId, so _documentId
      // must be set before this is called.
      _documentCachingService = factory.CreateDocumentCachingService(systemInfo, _documentId);
    }

    #endregion

    #region Properties

    public ISystemInfo SystemInfo
    {
      get { return _platformSystem; }
      set { _platformSystem = value; }
    }

    public string BrowsingType
    {
      get { return _browsingType; }
      set { _browsingType = value; }
    }

    public string DocumentId
    {
      get { return _documentId; }
      set { _documentId = value; }
    }

    public string DocumentLastChangedAt
    {
      get { return _documentLastChangedAt; }
      set { _documentLastChangedAt = value; }
    }

    public bool IsLaunchedWithFile
    {
      get { return _isLaunchedWithFile; }
      set { _isLaunchedWithFile = value; }
    }

    public bool SupportMultipleOpeningOfSameDocument
    {
      get { return _supportMultipleOpeningOfSameDocument; }
      set { _supportMultipleOpeningOfSameDocument = value; }
    }

    #endregion

    #endregion

    public override string GetLogFileContent()
    {
        // Empty until ExecuteCommand has run once.
        return _logFileContent;
    }

    /// <summary>
    /// some common code for open a document: exceptions(ds-msg) and 
    /// shows the open dialog with the implementation of model-behavior-strategy
    /// </summary>
    /// <returns>returns true if the document was loaded successfully</returns>
    protected override bool ExecuteCommand()
    {
      bool ok = false;
      // Saved here because the open may change LogonSkipped on the session.
      _skipped = CnSession.Instance.BoeHandler.LogonSkipped;
      try
      {
        CoLogger.Write(Name + " started", CoLogger.Severity.Information);
        _appModel = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);

        ICrOfficeApplication officeApplication = CrSession.Instance.OfficeApplication;

        //variables has to be set, in case of file based open
        
        if (!_isLaunchedWithFile)
        {
          // Not launched with a file: ask the subclass which system to use.
          _platformSystem = GetSystemInfo();
        }

        // A document id cannot be resolved without a system. Only the id is logged, and the
        // trailing assignment that adds the dialog title is skipped.
        if (_platformSystem == null && !String.IsNullOrEmpty(_documentId))
        {
            //errorfall: log file deprecated systeminfo,
            _logFileContent = "DocumentId: " + DocumentId + " ";
            CoLogger.Write("GetSystemInfo() returned null", CoLogger.Severity.Error);
            return false;
        }

        IBrowsingModel model = CreateModel();

        CoTicker.StartTime("OPENDOCUMENTFROMSERVER");

        // No id means the user picks the document. The dialog's model may carry another system,
        // which then replaces _platformSystem.
        if (String.IsNullOrEmpty(_documentId))
        {
          //get the path and the document id from the open dialog
          GetObjectFromOpenDialog(ref model);

          if (model?.SystemInfo != null)
          {
              _platformSystem = model.SystemInfo;
          }
        }
        else
        {
          CoLogger.Write(Name + " no dialog, " + _documentId + " set", CoLogger.Severity.Information);
          //get the path from the id of the document
          GetObjectFromId(_platformSystem);
        }

        double time = CoTicker.EndTime("OPENDOCUMENTFROMSERVER");
        CoLogger.Write($"Elapsed time for open document: {time}", CoLogger.Severity.Information);          

        // After a cancelled dialog or a cache hit this is null, so ok stays false.
        if (_infoObject != null)
        {
          //get the info object directly out of opendialog
          ok = GetObjectFromServer(officeApplication, model);

          if (ok)
          {
            CoLogger.Write(Name + " loaded successfully", CoLogger.Severity.Information);
          }

        }
      }
      catch (DocumentNotFoundOnServerException ex) // we have differential treatments for DocumentNotFoundOnServerException
      {
        // The system named in the exception takes precedence over the command's current one.
        ISystemInfo platform = ex.Platform ?? _platformSystem;
        bool isRemoved = RemoveDocumentFromRecentList(ex.DocumentId, ex.DocumentName, platform); //removal from recent list

        //build CoMessengerConfig
        CoMessengerConfig messageConfig;
        // Without a document name, the message with id 114232 shows the id and system. Otherwise
        // the one with id 114231 shows name, id and system.
        if (string.IsNullOrWhiteSpace(ex.DocumentName))
        {
            messageConfig = new CoMessengerConfig(CoeMessageType.Error, ex, 114232)
            {
                Var1 = ex.DocumentId,
                Var2 = platform?.DisplayName
            };
        }
        else
        {
            messageConfig = new CoMessengerConfig(CoeMessageType.Error, ex, 114231)
            {
                Var1 = ex.DocumentName,
                Var2 = ex.DocumentId,
                Var3 = platform?.DisplayName
            };
        }

        //build submessage
        if (isRemoved)
        {
            // build sub msg
            string title = CoLanguageOptions.GetLocalizedText("msg.doc.recentList.RemovedTitle", "Document removed from Recent Documents List");
            // The submessage names the document by its name, or by its id when the name is blank.
            string msg = CoLanguageOptions.GetLocalizedText("msg.doc.recentList.RemovedMsg", "The document \"{0}\" has been removed from the Recent Documents List.", string.IsNullOrWhiteSpace(ex.DocumentName) ? ex.DocumentId : ex.DocumentName);
            // add sub msg
            MessageHelper.WithSubMessage(messageConfig, title, msg);
        }

        //display err msg
        BiControls.UiServices.MessagePresenterServiceAdapter.Instance.ShowDialog(messageConfig);
      }
      catch (Exception ex) //other cases
      {
        // Any other failure is queued on the session messenger and the command returns false.
        CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
      }
      finally
      {
        // The saved logon flag is written back only when this instance is a CnCommandOpenTlogo.
        if (this is CnCommandOpenTlogo)
        {
          CnSession.Instance.BoeHandler.LogonSkipped = _skipped;
        }
      }

      // Reached after a caught exception too, so the log content always reflects the final title
      // and id on these paths.
      _logFileContent = "Dialog Title: " + _dialogTitle +  " DocumentId: " + DocumentId + " ";
      return ok;
    }

    private void GetObjectFromOpenDialog(ref IBrowsingModel model)
    {
      // An object is already selected, or there is no model to browse: nothing to show.
      if (_infoObject != null || model == null)
      {
        return;
      }

      // Dialogs are stored under the concrete command's type name, so each subclass reuses its own
      // dialog between runs.
      string dialogKey = GetType().Name;

      CnOpenBrowseDialog openBrowseDialog = CnSession.Instance.RetrieveOpenBrowseDialog(dialogKey, model) as CnOpenBrowseDialog;

      if (openBrowseDialog == null)
      {
        ISystemInfo platform = model.SystemInfo;
        bool isOpen = platform != null && CnSession.Instance.ConnectionManager.GetConnection(platform.Alias) != null;
        // Platforms other than None and BW get the platform-specific constructor, which also
        // receives whether a connection to the model's system already exists.
        openBrowseDialog = model.Platform != PlatformTypes.None && model.Platform != PlatformTypes.BW ?
          new CnOpenBrowseDialog(model, true, isOpen, model.Platform) :
          new CnOpenBrowseDialog(model);

        // set root node: historically, the first tree node of the model must be already set
        openBrowseDialog.ConnectionsTree.ExpandedNodeIdOnInitialization = BrowsingModelHelper.GetRootNodeId(model.Platform);

        openBrowseDialog.CommandProcessorName = CnSession.Instance.RetrieveOpenBrowseDialogCommandProcessorName(dialogKey);
        CnSession.Instance.StoreOpenBrowseDialog(dialogKey, openBrowseDialog);
      }
      else
      {
        // A reused dialog is refreshed instead, with the first flag true only for a
        // ConnectionsBrowsingModel.
        openBrowseDialog.Refresh(model is ConnectionsBrowsingModel, false);
      }

      if (CoLogger.IsLogged(CoLogger.Severity.Information))
      {
        CoLogger.Write(Name + " services initialized", CoLogger.Severity.Information);
      }

      openBrowseDialog.DialogTitle = _dialogTitle;
      openBrowseDialog.ShowModalDialog();
      // The modal dialog has closed, and the wait cursor covers the loading that follows.
      Cursor.Current = Cursors.WaitCursor;

      if (openBrowseDialog.DialogResult == DialogResult.OK)
      {
        if (CoLogger.IsLogged(CoLogger.Severity.Information))
        {
          CoLogger.Write(Name + " file selected", CoLogger.Severity.Information);
        }

        CoOpenTreeNode smiNode = (CoOpenTreeNode)openBrowseDialog.SelectedNode;
        // The user may have switched models in the dialog. Through ref, the caller then reads this
        // model's SystemInfo.
        model = openBrowseDialog.CurrentBrowsingModel;
        string rootFolderOtId = model.GetRootFolder()?.Id;
        _documentModelPath = smiNode.GetPath(rootFolderOtId);
        _documentId = smiNode.Id;
        // Read before the cache check so an override of GetObjectFromCache can compare it against
        // the cache.
        _documentLastChangedAt = GetDocumentLastChangedAt(smiNode.InfoObject);

        //call the Cached Logic, if no document is cached we set the infoObject else we returns
        if (!GetObjectFromCache(model.SystemInfo))
        {
          _infoObject = smiNode.InfoObject;
        }
        else
        {
          return;
        }
      }
      else
      {
        // Cancel clears any selection, so ExecuteCommand loads nothing.
        _infoObject = null;
      }
    }

    private bool RemoveDocumentFromRecentList(string documentId, string documentName, ISystemInfo platform)
    {
        try
        {
            // These throws are caught below, so a blank id or a missing system ends in a log entry
            // and false.
            if (String.IsNullOrWhiteSpace(documentId))
            {
                throw new ArgumentNullException(nameof(documentId));
            }

            if (platform == null)
            {
                throw new ArgumentNullException(nameof(platform));
            }

            RecentList<CoRecentDocumentInfo> recentDocumentsList = CoRecentDocumentUtil.GetRecentDocumentsList();
            // A null list gives a null count, and null > 0 is false. Removing two matching entries
            // gives 2 > 0, which is true.
            return recentDocumentsList?.RemoveAll(new CoRecentDocumentInfo(documentId, documentName, platform)) > 0;
        }
        catch (Exception ex)
        {
            CoLogger.Write("Couldn't remove document from recent list", ex);
            return false;
        }
    }
  }
}
