/*
 * Opens a modal member selector (filter) dialog for the characteristic behind the current view,
 * and records query-view state first so the change can be undone and redone. The context provider
 * is either set explicitly through ContextProvider or looked up from the first view's model
 * object. UpdateVisibleState uses that same lookup to decide whether the command is enabled and
 * shown. ExecuteCommand builds the dialog, captures undo state, shows the dialog under a profiling
 * scope and a statistic event, and reports success only when the dialog closes with OK. Undo and
 * Redo hand off to the captured state, while the provider, parent handle and log text are excluded
 * from serialization.
 */
#region Using Directives
using System.Xml;

using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;

using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.Interfaces.Profiling;
using System;
#endregion

namespace dramevel.ip.bi.pioneer.controls.commands
{
  [Serializable]
  public class CnCommandShowSelector: CoCommandBase, ICrUndoByQueryViewStateXML
  {
    public const string CommandName = "dramevel.ip.bi.pioneer.controls.command.showSelector";

    #region Members
    /// <summary>
    /// Not serialized, so after deserialization it is null and ExecuteCommand falls back to looking
    /// the provider up from the view's model object.
    /// </summary>
    [NonSerialized]
    private ICrSelectorMemberContextProvider mContextProvider = null;

    /// <summary>
    /// When null, the dialog's owner is the office application's main window handle.
    /// </summary>
    [NonSerialized]
    private IntPtr? mParentHwnd = null;

    [NonSerialized]
    private String mLogFileContent = null;

    /// <summary>
    /// Set in ExecuteCommand before the dialog is shown; Undo and Redo return false while it is
    /// null.
    /// </summary>
    private CrUndoQueryViewStateChange mUndoState = null;
    private String mUndoText;

    private String mTechnicalName = null;
    #endregion Members

    #region Overrides
    /// <summary>
    /// The localized label serves both as the command text and as the first undo text, until
    /// ExecuteCommand replaces the undo text with the dialog title.
    /// </summary>
    protected override void Init()
    {
      String lText = CoLanguageOptions.GetLocalizedText("cmd.FilterByMember", "Filter By Member...");
      SetUndoText(lText);
      Init(CommandName, 279, lText);
    }

    protected void SetUndoText(String iText)
    {
      mUndoText = iText;
    }

    /// <summary>
    /// Enabled starts false; UpdateVisibleState turns it on only when the current context yields a
    /// selector context provider.
    /// </summary>
    protected override void Init(String iName, Int32 iIconId, String iText)
    {
      base.Init(iName, iIconId, iText);

      IsContextDependent = true;
      Visible = true;
      IsChanging = true;
      Enabled = false;
      IsUndoable = true;
      IsSyncComments = true;
      IsTransferringPlanValues = true;
    }
    #endregion Overrides
    /// <summary>
    /// Backing field shared by ContextProviderTag and ContextTag, so writing either one changes
    /// both; it defaults to an empty string, not null.
    /// </summary>
    private String mContextProviderKey = "";
    public CnCommandShowSelector(CoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    { }

    public CnCommandShowSelector(CoCommandBase iCommand)
      : base(iCommand)
    { }

    /// <summary>
    /// Gets or sets context provider
    /// </summary>
    public ICrSelectorMemberContextProvider ContextProvider {
      get
      {
        return mContextProvider;
      }
      set
      {
        mContextProvider = value;
      }
    }

    /// <summary>
    /// This property has to be called by the warped commands
    /// </summary>
    public String ContextProviderTag {
      get
      {
        return mContextProviderKey;
      }
      set
      {
        mContextProviderKey = value;
      }
    }

    public String TechnicalName
    {
      get 
      {
        return mTechnicalName;
      }
      set 
      {
        mTechnicalName = value;
      }
    }

    /// <summary>
    /// Sets the unique context identifier for the command context.
    /// </summary>
    public String ContextTag
    {
      // Alias that reads and writes ContextProviderTag.
      get
      {
        return ContextProviderTag;
      }
      set
      {
        ContextProviderTag = value;
      }
    }

    /// <summary>
    /// Write-only; a value set here takes priority over the office application's handle when the
    /// dialog is shown.
    /// </summary>
    public IntPtr? ParentHwnd
    {
      set
      {
        mParentHwnd = value;
      }
    }

    /// <summary>
    /// Execute the command
    /// </summary>
    /// <returns>true, if command was successfully executed, otherwise false</returns>
    protected override bool ExecuteCommand()
    {
      // The dialog is created and shown inside this DPI context block, which is disposed when the
      // method returns.
      using(new DefaultWinFormsDpiContextBlock())
      {
        ICoModel lModel = null;

        ICrSelectorMemberContextProvider lContextProvider = null;

        // An explicitly set provider wins, and in that case lModel stays null, so the undo state
        // below is created from a null model.
        if(mContextProvider != null)
        {
          lContextProvider = mContextProvider;
        }
        else if(CommandContext?.FirstView?.ModelObject != null)
        {
          // Get model object an context.
          lModel = CommandContext.FirstView.ModelObject;

          // Get corresponding MemberSelector context provider
          lContextProvider = CrTypes.Instance.TryGetSelectorContextProvider(lModel, CommandProcessor);
        }

        // Without a provider nothing is shown and no undo state is captured.
        if(lContextProvider == null)
        {
          return false;
        }

        // mOpenWithRangeSelector is a protected field that defaults to false; derived commands can
        // set it to open the range selector.
        lContextProvider.UseRangeSelector = mOpenWithRangeSelector;
        mLogFileContent = "Filter Dialog on Characteristic " + ((ICoNameTextSupport)lContextProvider.Characteristic).GetName();

        Boolean lError = false;
        CnMemberSelectorDialog lMemberSelectorDialog = null;
        // A failure while constructing the dialog is logged, queued as an error message, then
        // shown through MessageUi, and the command returns false.
        try
        {
            lMemberSelectorDialog = new CnMemberSelectorDialog()
            {
                MembersContextProvider = lContextProvider,
            };
        }
        catch (Exception exception)
        {
            lError = true;
            CrSession.Instance.ExceptionHelper.TrySuppressException(exception, null, CoLogger.Severity.Error, true);
            CoMessengerConfig lMessage = new CoMessengerConfig(CoeMessageType.Error, exception);
            CnSession.Instance.Messenger.Add(lMessage, null);

        }

        if (lError == true)
        {
            //some part of the dialog went wrong
            //Show MessageUI and exit method
            CnSession.Instance.MessageUi.Show();
            return false;
        }
        else
        { 

        // A failure while capturing undo state is reported the same way, but it does not stop the
        // dialog from opening.
        try
        {
          mUndoState = CrUndoQueryViewStateChange.CreateFromModelObject(lModel);
          if (mUndoState != null)
          {
            mUndoState.CaptureState();
          }
        }
        catch (Exception exception) 
        {
          CrSession.Instance.ExceptionHelper.TrySuppressException(exception, null, CoLogger.Severity.Error, true);
          CoMessengerConfig lMessage = new CoMessengerConfig(CoeMessageType.Error, exception);
          CnSession.Instance.Messenger.Add(lMessage, null);
        }

        // From here on, the Undo and Redo entries show the dialog's title instead of the localized
        // label.
        SetUndoText(lMemberSelectorDialog.Text);

        ICoStatisticEvent lMemberSelectorStatistics;
        System.Windows.Forms.DialogResult lDialogResult;

        // If CofApplication or ProfilingService is null, the using statement receives null and
        // simply does nothing.
        using(CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.AtDialog, "Show Selector"))
        {
          lMemberSelectorStatistics = CnSession.Instance.StatisticAdaptor.StartEvent(null,
              CrStatisticManager.USER_AT_DIALOG, "Selector", true);

            // Disposes the dialog as soon as ShowDialog returns, whatever the result.
            using (lMemberSelectorDialog)
          {
            lDialogResult = lMemberSelectorDialog.ShowDialog(new CrWin32Window(mParentHwnd ?? new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
          }
        }

        // The statistic event is ended after the profiling scope closes, so the event's duration
        // also covers the dialog's disposal.
        CnSession.Instance.StatisticAdaptor.EndEvent(null, lMemberSelectorStatistics);

        // Runs before the dialog result is checked, so it also runs when the user cancels.
        CnSession.Instance.CheckThrowStoredException();

        // Cancel or any other non-OK result returns false, even though undo state may already have
        // been captured.
        if (lDialogResult != System.Windows.Forms.DialogResult.OK)
        {
          return false;
        }
            
        String lSelectionState = "";

        // The selection state stays an empty string when the characteristic does not support
        // selection state.
        if (lContextProvider.Characteristic.Characteristic.supportsSelectionState())
        {
          lSelectionState = ((ISelectionComponent)lContextProvider.Characteristic.Characteristic.getSelectionState()).getDisplayString();
        }
            
        // Builds a single element of the form <Characteristic name="…" selectionState="…"/> from
        // the characteristic's ToString and the selection display string.
        XmlDocument xmlDoc = new XmlDocument();
        XmlElement lRootElement = xmlDoc.CreateElement("Characteristic");

        XmlAttribute lCharacteristicAttribute = xmlDoc.CreateAttribute("name");
              
        lCharacteristicAttribute.Value = lContextProvider.Characteristic.ToString();
        lRootElement.Attributes.Append(lCharacteristicAttribute);

        XmlAttribute lSelectionStateAttribute = xmlDoc.CreateAttribute("selectionState");
        lSelectionStateAttribute.Value = lSelectionState;
        lRootElement.Attributes.Append(lSelectionStateAttribute);

        xmlDoc.AppendChild(lRootElement);
                  
        return true;
        }
      }
    }

    /// <summary>
    /// Null until ExecuteCommand has found a context provider; after that it names the filtered
    /// characteristic.
    /// </summary>
    public override String GetLogFileContent()
    {
      return mLogFileContent;
    }

    #region ICoCommand Members
    /// <summary>
    /// Gets the display name for "Undo" or "Redo" in the context menu.
    /// </summary>
    public override String UndoRedoDisplayText
    {
      get
      {
        return mUndoText;
      }
    }

    /// <summary>
    /// Performs an "Undo" on the command.
    /// </summary>
    /// <returns></returns>
    public override bool Undo()
    {
      // Returns false when execution never captured any state, for example when no provider was
      // found or the dialog failed to build.
      bool lSucceeded = false;

      if (mUndoState != null)
      {
        lSucceeded = mUndoState.Undo();
      }

      return lSucceeded;
    }

    /// <summary>
    /// Performs a "Redo" on the command.
    /// </summary>
    /// <returns></returns>
    public override bool Redo()
    {
      // Mirrors Undo: it hands off to the same captured state, or returns false when there is
      // none.
      bool lSucceeded = false;

      if (mUndoState != null)
      {
        lSucceeded = mUndoState.Redo();
      }

      return lSucceeded;
    }


    #endregion

    #region ICrUndoByQueryViewState Members


    /// <summary>
    /// Exposes the captured state through ICrUndoByQueryViewStateXML; it is null before any
    /// successful capture.
    /// </summary>
    public CrUndoQueryViewStateChange UndoQueryViewStateChange
    {
      get 
      {
        return mUndoState;
      }  
    }

    #endregion

    #region CoCommandBase Members
    #region Overrides
    protected bool mOpenWithRangeSelector = false;

    /// <summary>
    /// Both flags end up true only when the model yields a provider and its characteristic is not
    /// dimension-synchronization dependent. A total member stays enabled but is hidden from the
    /// context menu, and a new-line cell is always hidden.
    /// </summary>
    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      Boolean lEnabled = false;
      Boolean lVisible = false;

      ICoModel lContextModel = iCommandContext?.FirstView?.ModelObject;
      if (lContextModel != null && CrTypes.Instance.TryGetSelectorContextProvider(lContextModel, CommandProcessor) != null)
      {
        CrQvCharacteristic lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lContextModel);
        if (lCharacteristic != null && lCharacteristic.IsDimensionSynchronizationDependent)
        {
          lEnabled = false;
          lVisible = false;
        }
        else
        {
          lEnabled = true;
          lVisible = true;
          // Reads the same model object as lContextModel; if it is a total member, only the
          // context-menu entry is hidden.
          if (CrCharacteristicMember.IsTotalMember(CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject)))
          {
            lVisible = false;
          }
        }
      }

      // Checked even when no model or provider was found, so a new-line cell hides the entry in
      // every case.
      if (CrUtils.IsNewLineCell(iCommandContext) == true)
      {
        lVisible = false;
      }

      Enabled = lEnabled;
      VisibleInContextMenu = lVisible;
    }
    #endregion Overrides
    #endregion CoCommandBase Members
  }
}
