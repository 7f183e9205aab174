/*
 * Switches one BEx condition of the query view behind the current context between active and
 * inactive, with undo and redo through a captured view state. UpdateVisibleState rebuilds the
 * value list with one entry per BEx condition and shows the command only when that list is not
 * empty. ExecuteCommand reads the entry at Index, captures the whole query view state into
 * mUndoQueryViewStateChange, and then flips the condition. It also records the condition text and
 * the action word for UndoRedoDisplayText. Activation is refused with an error message when the
 * condition has no valid terms. Undo and Redo only forward to the captured state change.
 */
using System;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.common.Logging;


namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CnCommandConditionActivate : CoCommandValueListBase, ICrUndoByQueryViewStateXML
  {
    /// <summary>
    /// Zusätzliche, nicht automatisch serialisierbare Variablen initialisieren.
    /// </summary>
    [NonSerialized]
    protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

    protected override void Init()
    {
      var commandText = CoLanguageOptions.GetLocalizedText(
        "cmd.ConditionActivate",
        "BEx Conditions");

      // Hands the command name, the icon id and the localized label to the three-argument overload
      // below, which also sets the behaviour flags.
      Init(
        "dramevel.ip.bi.pioneer.core.command.ConditionActivate",
        -1,
        commandText);
    }

    /// <summary>
    ///  Standardinitialsierung für Command-Objekte
    /// </summary>
    /// <param name="iName"></param>
    /// <param name="iIconId"></param>
    /// <param name="iText"></param>
    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);

      // These flags are assigned after base.Init returns, so whatever the base sets for them is
      // overridden here.
      this.Visible = true;
      this.IsUndoable = true;
      this.IsChanging = true;
      this.IsContextDependent = true;
      this.IsSyncComments = true;
      this.IsTransferringPlanValues = true;
    }
    /// <summary>
    /// The condition text and the action word ("Active" or "Inactive") are written by
    /// ExecuteCommand and read only by UndoRedoDisplayText; until a run reaches them, both stay
    /// empty.
    /// </summary>
    [NonSerialized]
    private string mTextUndoRedoCondition = "";
    [NonSerialized]
    private string mTextUndoRedoAction = "";

    public override String UndoRedoDisplayText
    {
      get
      {
        // In the default text, a condition text "Top 5" with the action "Inactive" gives "Set BEx
        // Condition 'Top 5' to Inactive".
        String UndoRedoDisplayText = CoLanguageOptions.GetLocalizedText(
          "cmd.ConditionActivateUndo",
          "Set BEx Condition '{0}' to {1}",
          mTextUndoRedoCondition, mTextUndoRedoAction);

        return UndoRedoDisplayText;
      }
    }

    public CnCommandConditionActivate(CoCommandProcessor iCommandProcessor) :
      base(iCommandProcessor) { }

    public CnCommandConditionActivate(CoCommandBase iCommand) : base(iCommand) { }

    protected override Boolean ExecuteCommand()
    {
      CoCommandValue commandValue = null;
      IQvCondition condition = null;
      Boolean executeCommand = false;
      CrQueryView queryView = null;
      // Without a context, first view or model object, the method returns false and captures no
      // state, so Undo and Redo then also return false.
      if ((null != this.CommandContext) &&
          (null != this.CommandContext.FirstView) &&
          (null != this.CommandContext.FirstView.ModelObject))
      {
        queryView = CrTypes.Instance.TryGetCrQueryView(this.CommandContext.FirstView.ModelObject);
        if (queryView != null)
        {
          // The state is captured before the condition is touched, so Undo restores the state from
          // before the toggle. Capturing after the toggle would restore the changed state. The
          // capture also happens when activation is later refused.
          mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(queryView.RefKey);
          mUndoQueryViewStateChange.CaptureState();

          // Index refers to the list built by CreateValueList, so that list must still be in the
          // order the user picked from.
          commandValue = Values[Index];
          if ((null != commandValue) && (commandValue.Tag is IQvCondition))
          {
            condition = (IQvCondition)commandValue.Tag;
            if (condition.isActive())
            {
              condition.setActive(false);
              mTextUndoRedoAction = CoLanguageOptions.GetLocalizedText(
                "cmd.ConditionInActive",
                "Inactive");
              executeCommand = true;
            }
            else
            {
              // A condition without valid terms is not activated. An error message carrying the
              // condition text is queued, and the command returns false.
              if (condition.hasValidTerms() == false)
              {
                Int32 messageID = 113008;             // Condition could not be activated. No compatible dimension members found.
                var messengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageID);
                messengerConfig.Var1 = condition.getText();
                CnSession.Instance.Messenger.Add(messengerConfig);
                executeCommand = false;
              }
              else
              {
                condition.setActive(true);
                mTextUndoRedoAction = CoLanguageOptions.GetLocalizedText(
                  "cmd.ConditionActive",
                  "Active");
                executeCommand = true;
              }

            }
            // Set on every path that reaches a condition, including a refused activation.
            mTextUndoRedoCondition = condition.getText();
          }
        }
      }
      return executeCommand;
    }

    /// <summary>
    /// Macht das Aktivieren bzw. Deaktivieren der Bedingung rückgängig, indem
    /// der vorher gesetzte Wert wiederhergestellt wird.
    /// </summary>
    /// <returns></returns>
    public override Boolean Undo()
    {
      Boolean undoPossible = false;
      // Returns false when ExecuteCommand never found a query view to capture.
      if (mUndoQueryViewStateChange != null)
      {
        undoPossible = mUndoQueryViewStateChange.Undo();
      }
      return undoPossible;
    }

    public override Boolean Redo()
    {
      Boolean redoPossible = false;
      if (mUndoQueryViewStateChange != null)
      {
        redoPossible = mUndoQueryViewStateChange.Redo();
      }
      return redoPossible;
    }

    /// <summary>
    /// Stays null until ExecuteCommand has found a query view.
    /// </summary>
    public CrUndoQueryViewStateChange UndoQueryViewStateChange
    {
      get { return mUndoQueryViewStateChange; }
    }

    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      Boolean isOn = false;
      // The command is also hidden and disabled while refresh is paused on the active application.
      if ((null != iCommandContext) &&
          (null != CnSession.Instance.ActiveApplication) &&
          (CnSession.Instance.ActiveApplication.IsRefreshPaused == false) &&
          (null != iCommandContext.FirstView) &&
          (null != iCommandContext.FirstView.ModelObject))
      {
        var queryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
        if (queryView != null)
        {
          // The list is rebuilt on each visibility update, so it follows the current conditions of
          // the view.
          CreateValueList(queryView.QueryView);
          if (Values.Count > 0)
          {
            isOn = true;
          }
        }
      }
      VisibleInContextMenu = isOn;
      Visible = isOn;
      Enabled = isOn;
    }

    protected void CreateValueList(IQueryView iQueryView)
    {
      if (null != iQueryView)
      {
        // With a null view the old entries are kept and no change event is raised.
        Values.Clear();

        IModifiableList iqvExceptions = null;
        java.util.Iterator iqvExceptionsIterator = null;
        IQvCondition iqvCondition = null;

        CoCommandValue value = null;


        iqvExceptions = iQueryView.getConditions();
        if (null != iqvExceptions)
        {
          iqvExceptionsIterator = iqvExceptions.iterator();
          if (null != iqvExceptionsIterator)
          {
            while (iqvExceptionsIterator.hasNext())
            {
              iqvCondition = (IQvCondition)iqvExceptionsIterator.next();
              // Conditions that are not BEx conditions are skipped, so list indices count BEx
              // conditions only.
              if (CrCondition.IsBExCondition(iqvCondition))
              {
                String text = iqvCondition.getText();
                // A null or empty text falls back to the condition's name.
                if (string.IsNullOrEmpty(text))
                {
                  text = iqvCondition.getName();
                }
                LogConditionProperties(iqvCondition);
                // Inactive conditions get icon -1 and no bold setting. Active ones get their icon,
                // their bold setting and possibly extra label text from the applicability mapping.
                if (iqvCondition.isActive() == false)
                {
                  value = new CoCommandValue("", text, iqvCondition, true, -1);
                  Values.Add(value);
                }
                else
                {
                  var applicability = CrCondition.GetApplicability(iqvCondition);
                  Int32 iconId = GetIconIdOfCommandValue(applicability, ref text);
                  Boolean? isBold = null;
                  // Bold is set only for icon 100, which GetIconIdOfCommandValue returns for
                  // Active and for any applicability it does not list.
                  if (iconId.Equals(100))
                  {
                    isBold = true;
                  }
                  value = new CoCommandValue("", text, iqvCondition, true, iconId, isBold);
                  Values.Add(value);
                }
              }
            }
          }
        }

        // Raised after every rebuild, even when the list did not change.
        OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Enabled));

      }
    }

    /// <summary>
    /// Inactive gives -1 and leaves the text as it is. NotApplicable gives -1 and appends the
    /// localized note after two spaces, so "Top 5" becomes "Top 5  (not applicable)". Active and
    /// any other value give 100. The text is passed by ref, so the caller's label changes.
    /// </summary>
    private Int32 GetIconIdOfCommandValue(CrCondition.Applicability iApplicability, ref string iText)
    {
      switch (iApplicability)
      {
        case CrCondition.Applicability.Inactive:
          {
            return -1;
          }
        case CrCondition.Applicability.NotApplicable:
          {
            var appendText = CoLanguageOptions.GetLocalizedText(
              "lbl.Conditions.notapplicable",
              "(not applicable)");
            iText = string.Format("{0}  {1}", iText, appendText);
            return -1;
          }
        case CrCondition.Applicability.Active:
        default:
          {
            return 100;
          }
      }
    }

    private void LogConditionProperties(IQvCondition iCondition)
    {
      // Returns before the applicability lookup unless verbose logging is on, so that work is
      // skipped in normal runs.
      if (CoLogger.IsLogged(CoLogger.Severity.Verbose) == false)
        return;
      if (iCondition == null)
      {
        return;
      }
      IQueryView queryView = iCondition.getQueryView();
      if (queryView == null)
      {
        return;
      }
      CrCondition.Applicability applicability = CrCondition.GetApplicability(iCondition);
      CoLogger.Write("Query: " + queryView.getName() + " Condition Name: " + iCondition.getText() + " ConditionState: " + applicability.ToString() + " IsActive(): " + iCondition.isActive().ToString(), CoLogger.Severity.Verbose, null);
    }   

  }
}
