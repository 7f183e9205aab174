/*
 * A modal dialog lets the user pick a slide number in the active presentation and hands it on
 * either through the command framework or through the base dialog handlers. On load, the numeric
 * field is bounded to 1 through the slide count and preset to the selected slide, clamped into
 * that range. OK copies the chosen number into ResultValue. If a command processor is attached, OK
 * then runs a cloned slide-picker command carrying that number, followed by the shared
 * dialog-result command. When a recorded slide-picker command is deserialized, its number is
 * restored into ResultValue.
 */
using System;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.powerpoint.main;

namespace dramevel.ip.bi.pioneer.powerpoint.controls
{
  public partial class PaSlidePickerControl : CnBaseDialog, dramevel.ip.bi.pioneer.controls.commands.ICnCommandEnabledDialog
  {
    /// <summary>
    /// Shared by the dialog and the nested command: the command takes its display text from it, and
    /// OK clones the command by it, so it must stay equal to the command's own name string.
    /// </summary>
    private const string PaCommandSetSlidePickerStateName = @"PaSetSlidePickerState";
    /// <summary>
    /// Stays 0 until OK or a deserialized slide-picker command sets it.
    /// </summary>
    public int ResultValue { get; set; }

    public PaSlidePickerControl()
    {
      InitializeComponent();
      InitializeCommandInfrastructure();
    }


    /// <summary>
    /// Exceptions caught in either button handler end here: the error is posted to the session
    /// messenger, the message view is shown, and the dialog closes with Abort.
    /// </summary>
    protected override void ProcessUnhandledException(Exception exception)
    {
      ((CrSession)CnSession.Instance).Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception));
      ((CrSession)CnSession.Instance).MessageUi.Show();
      DialogResult = DialogResult.Abort;
      Close();
    }


    private void CnPropertyChangeControl_Load(object sender, EventArgs e)
    {
      // The load work runs inside the session's user-action wrapper, as the delegate passed here.
      CnSession.Instance.DoControlUserAction(
        this,
        delegate
        {
          //first clear the LogViewer content
          ((CrSession)CnSession.Instance).MessageUi.ClearMessages();

          //Set the min and max values of the numeric field as per Active Presentation
          mCnNumericUpDownSlideIndex.Minimum = 1;
          mCnNumericUpDownSlideIndex.Maximum = dramevel.ip.bi.pioneer.powerpoint.main.PaSession.Instance.PptApplication.ActivePresentation.Slides.Count;

          //Preselect the currently selected slide
          int lSelectedSlideIndex = dramevel.ip.bi.pioneer.powerpoint.main.PaSession.Instance.PptApplication.ActivePresentation.Slides.SelectedSlideIndex + 1;

          // The selection index plus one is clamped before assignment, because NumericUpDown
          // throws when Value is outside Minimum..Maximum. Example: with 10 slides, a computed 0
          // becomes 1 and a computed 12 becomes 10.
          if (lSelectedSlideIndex < mCnNumericUpDownSlideIndex.Minimum)
          {
            lSelectedSlideIndex = (int)mCnNumericUpDownSlideIndex.Minimum;
          }
          else if (lSelectedSlideIndex > mCnNumericUpDownSlideIndex.Maximum)
          {
            lSelectedSlideIndex = (int)mCnNumericUpDownSlideIndex.Maximum;
          }
          mCnNumericUpDownSlideIndex.Value = lSelectedSlideIndex;
          mCnNumericUpDownSlideIndex.Focus();
        }
      );
    }



    private void OkButton_Click(object sender, EventArgs e)
    {
      try
      {
        ((CrSession)CnSession.Instance).CallbackStart();

        // Stored before any command runs, so the command and any caller reading ResultValue see
        // the same number.
        ResultValue = (int)mCnNumericUpDownSlideIndex.Value;

        if (ControlCommandProcessor != null)
        {
          // The 'as' cast yields null if the registered command has another type; the value
          // command is then skipped, but the dialog-result command still runs.
          var lCommand = ControlCommandProcessor.GetCommandClone(PaCommandSetSlidePickerStateName) as PaCommandSetSlidePickerState;

          if (lCommand != null)
          {
            lCommand.ResultValue = ResultValue;
            ControlCommandProcessor.DoExecuteCommand(lCommand);
          }

          CoCommandDialogResultParameters lParam = new CoCommandDialogResultParameters(DialogResult.OK);
          var lDialogResultCommand = ControlCommandProcessor.GetCommand(@"dramevel.ip.bi.pioneer.common.command.DialogResult");
          if (lDialogResultCommand != null)
          {
            ControlCommandProcessor.DoExecuteCommand(lDialogResultCommand, lParam);
          }
        }
        else
        {
          // With no command processor attached, the base class's OK handler is used instead.
          CallOkHandler();
        }
      }
      catch (Exception lEx)
      {
        ProcessUnhandledException(lEx);
      }
      finally
      {
        // Runs even after an exception, so it always matches the CallbackStart call at the top of
        // the try.
        CnSession.Instance.CallBackCount--;
      }
    }


    private void CancelButton_Click(object sender, EventArgs e)
    {
      try
      {
        ((CrSession)CnSession.Instance).CallbackStart();

        // Same flow as OK, but no value is stored and no slide-picker command is sent; only Cancel
        // is passed on.
        if (ControlCommandProcessor != null)
        {
          CoCommandDialogResultParameters lParam = new CoCommandDialogResultParameters(DialogResult.Cancel);
          var lDialogResultCommand = ControlCommandProcessor.GetCommand(@"dramevel.ip.bi.pioneer.common.command.DialogResult");
          if (lDialogResultCommand != null)
          {
            ControlCommandProcessor.DoExecuteCommand(lDialogResultCommand, lParam);
          }
        }
        else
        {
          CallCancelHandler();
        }
      }
      catch (Exception lEx)
      {
        ProcessUnhandledException(lEx);
      }
      finally
      {
        CnSession.Instance.CallBackCount--;
      }
    }


    public void OKHandler()
    {
      DialogResult = DialogResult.OK;
    }

    public void CancelHandler()
    {
      DialogResult = DialogResult.Cancel;
    }

    public string CommandProcessorName
    {
      get { return "PaSlidePickerControl"; }
    }

    public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
    {
    }

    /// <summary>
    /// Only slide-picker commands are used; their stored number replaces ResultValue, and other
    /// command types are ignored.
    /// </summary>
    public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
    {
      var lCmd = iEventArgs.Command as PaCommandSetSlidePickerState;
      if (lCmd != null)
      {
        ResultValue = lCmd.ResultValue;
      }
    }

    public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
    {
    }


    /// <summary>
    /// The lookup by name keeps one copy per processor, so running this handler again does not add
    /// a duplicate.
    /// </summary>
    public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
    {
      var lCommand = new PaCommandSetSlidePickerState(commandProcessor);

      if (commandProcessor.GetCommand(lCommand.Name) == null)
      {
        commandProcessor.AddCommand(lCommand);
      }
    }

    #region Command Class

    /// <summary>
    /// Serializable so that ResultValue is kept when the command is serialized and can be read back
    /// in CommandDeserializedHandler.
    /// </summary>
    [Serializable]
    private class PaCommandSetSlidePickerState : CoCommandBase
    {

      private int mResultValue;
      public int ResultValue
      {
        get { return mResultValue; }
        set { mResultValue = value; }
      }

      private string mCommandName = @"PaSetSlidePickerState";

      public PaCommandSetSlidePickerState(CoCommandProcessor iCommandProcessor)
        : base(iCommandProcessor)
      { }

      /// <summary>
      /// The name and the display text are the same string, and -1 is passed as the icon id.
      /// </summary>
      protected override void Init()
      {
        Init(mCommandName, -1, PaSlidePickerControl.PaCommandSetSlidePickerStateName);
      }


      protected override void Init(string iName, int iIconId, string iText)
      {
        base.Init(iName, iIconId, iText);

        Visible = true;
        IsUndoable = false;
        IsChanging = true;
        IsContextDependent = false;
      }

      /// <summary>
      /// Has no work of its own: it reports success only when a command context is present, and the
      /// value simply travels with the command.
      /// </summary>
      protected override bool ExecuteCommand()
      {
        return this.CommandContext != null;
      }
    }

    #endregion /Command Class

  }
}
