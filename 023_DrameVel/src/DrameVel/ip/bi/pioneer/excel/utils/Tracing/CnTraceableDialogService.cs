using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;

namespace dramevel.ip.bi.pioneer.excel.utils.Tracing
{
  /// <summary>
  /// This class handles command infrastructure for core dialogs.
  /// Use this class to create a dialog, e.g. CrQueryviewWorkbenchDlg
  /// which is command enabled.
  /// </summary>
  /// <remarks>
  /// Do not use this class created from CrCommandDialogService!
  /// </remarks>
  public class CnTraceableDialogService : IDisposable
  {
    #region private attributes

    /// <summary>
    /// Set once InitializeCommands has run, so repeated calls to InitializeCommandInfrastructure do
    /// not register the processor or its commands a second time.
    /// </summary>
    private Boolean mIsCommandInfrastructureInitialized;
    /// <summary>
    /// Set on the first window activation and cleared after an OK or Cancel result command, or on
    /// uninitialization, so the dialog can be activated again after a reopen.
    /// </summary>
    private Boolean mIsActivated;

    /// <summary>
    /// BaseDialog-instance that acts as IConsumerDialog.
    /// </summary>
    /// <remarks>Needed when implementing ISelectionDialog</remarks>
    private ICnCommandEnabledDialog mConsumerDialog;

    /// <summary>
    /// BaseDialog-instance that is used as Window.
    /// </summary>
    private BaseDialog mViewPart;

    /// <summary>
    /// Command manager used to register the command processor.
    /// Is set to null if not needed any more ( avoid caching ).
    /// </summary>
    private ICrCommandManager mCommandManager;

    /// <summary>
    /// Holds the consumer dialog first, then every command-enabled control found in the view part's
    /// logical tree. It is built only in InitializeCommands, so it stays null until then.
    /// </summary>
    private List<ICnCommandEnabledControl> mCommandEnabledControls;
    /// <summary>
    /// Esp for Trace-ViewModels
    /// </summary>
    private bool mAllowUninitializedCall = false;

    #endregion

    #region constructor/destructor

    /// <summary>
    /// Used by trace view models, which have no view part. With a null view part no Activated
    /// handler is attached and only the view model itself becomes command enabled.
    /// </summary>
    public CnTraceableDialogService(ITraceableViewModel iViewModel) : this((ICnCommandEnabledDialog)iViewModel, null)
    {
    }


    public CnTraceableDialogService(ICnCommandEnabledDialog iConsumerDialog, BaseDialog iViewPart)
      : this(iConsumerDialog, iViewPart, null)
    {
    }


    private CnTraceableDialogService(ICnCommandEnabledDialog iConsumerDialog, BaseDialog iViewPart, ICrCommandManager iCommandManager)
    {
      // In design mode getting the session will start BICS with custom gflags saved in registry
      // and the command manager will create a "u" query view. In this case the session is not set on
      // the BICS api object layer and internal calls will break ( e.g. .ToString() calls getSession()).
      // Therefore no command infrastructure shall be used in design time.
      if (LicenseManager.UsageMode != LicenseUsageMode.Designtime && iCommandManager == null)
        iCommandManager = CrCommandManager.Instance;

      mCommandManager = iCommandManager;
      mConsumerDialog = iConsumerDialog;
      mViewPart = iViewPart;
      // This must run before any OK or Cancel call, because it decides whether CallOkHandler and
      // CallCancelHandler tear down the command infrastructure themselves.
      TryHandleClosedListenable();
      AttachViewEventHandler();
    }

    /// <summary>
    /// Esp for Trace-ViewModels, that don't have a Closed-event
    /// </summary>
    private void TryHandleClosedListenable()
    {
      var closedListenable = mConsumerDialog as IClosedListenable;
      if (closedListenable != null)
      {
        // A dialog that raises Closed gets self-uninitialization only after it has closed. Until
        // then, OK and Cancel leave the processor registered.
        closedListenable.Closed += (s, e) => mAllowUninitializedCall = true;
        return;
      }

      // Without a Closed event there is no later point to hook, so OK and Cancel always
      // uninitialize straight away.
      mAllowUninitializedCall = true;
    }

    private void ViewPart_Activated(object sender, EventArgs e)
    {
      DoActivate();
    }
    #endregion

    #region command infrastructure

    /// <summary>
    /// Unit tests call this method, too. Don't change this function unless you have checked all unit tests!
    /// </summary>
    protected void UnInitializeCommandInfrastructure()
    {
      // When the infrastructure was never initialized there is nothing to pop or remove, but the
      // flags below are still reset.
      if (ControlCommandProcessor != null)
      {
        // This pops the current top of the manager's stack, which assumes this dialog's processor
        // is still the one on top, as pushed in InitializeCommands.
        mCommandManager.CommandProcessorPop();
        mCommandManager.RemoveProcessor(ControlCommandProcessor.ID);
        ControlCommandProcessor.ProcessingStarted -= lCommandProcessor_ProcessingStarted;
        ControlCommandProcessor.ProcessingFinished -= lCommandProcessor_ProcessingFinished;
        ControlCommandProcessor.CommandDeserialized -= lCommandProcessor_CommandDeserialized;
        ControlCommandProcessor.ContextDeserialized -= lCommandProcessor_ContextDeserialized;
        // Clearing the property makes a later DoDialogResult throw instead of running against a
        // processor that is no longer registered.
        ControlCommandProcessor = null;

        foreach (ICnCommandEnabledControl lControl in mCommandEnabledControls)
        {
          lControl.ControlCommandProcessor = null;
        }
      }
      // With both flags reset, InitializeCommandInfrastructure can set everything up again on the
      // same instance.
      mIsCommandInfrastructureInitialized = false;
      mIsActivated = false;
    }

    /// <summary>
    /// Initializes the command infrastructure for this dialog.
    /// Call from derived dialogs inside the constructor is not allowed.
    /// This is because virtual method calls to child methods are not
    /// guaranteed to initialize child fields correctly.
    /// Call this method in the Load event of the dialog.
    /// Call this method earliest when children are initialized
    /// i.e. if control tree already exists.
    /// /// </summary>
    /// <param name="iInitialCommandContext">The command context that will be used to find out the initial enabled state of the commands. Optional (only needed when the context does not need to be calculated again or when it can't be calculated).</param>
    public void InitializeCommandInfrastructure(Boolean iWithUndoStack = true, CoCommandContext iInitialCommandContext = null)
    {
      // In design mode the command manager was never assigned in the constructor, so any further
      // call would fail on a null manager.
      if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
        return;

      if (!mIsCommandInfrastructureInitialized)
      {
        // The flag is set only after this succeeds. If InitializeCommands throws, the next call
        // will try again.
        InitializeCommands(iWithUndoStack, iInitialCommandContext);
        mIsCommandInfrastructureInitialized = true;
      }
    }

    /// <summary>
    /// Tries to reuse an existing command processor for the dialog. If none is found, a new
    /// command processor will be created. Then all relevant commands are stored as children
    /// inside the command processor.
    /// </summary>
    /// <param name="iInitialCommandContext">The command context that will be used to find out the initial enabled state of the commands. Optional (only needed when the context does not need to be calculated again or when it can't be calculated).</param>
    private void InitializeCommands(Boolean iWithUndoStack, CoCommandContext iInitialCommandContext)
    {
      CoCommandProcessor lProcessor = null;

      // Reuse an existing command processor specified by the owner of this dialog
      if (mConsumerDialog.ControlCommandProcessor != null)
      {
        // A processor supplied by the owner takes priority over a lookup by name, so several views
        // can share one processor.
        lProcessor = mConsumerDialog.ControlCommandProcessor;
      }
      else
      {
        // Search for an existing command processor for this dialog
        lProcessor = mCommandManager.GetCommandProcessor(mConsumerDialog.CommandProcessorName);
      }

      // Build list of involved controls. Default is just the dialog itself but controls within the viewpart may expect to be
      // command enabled (dependency to controls where a processor is expected eg Statusbar)
      mCommandEnabledControls = new List<ICnCommandEnabledControl>() { mConsumerDialog };
      // A trace view model has no view part, so the cast gives null and only the consumer dialog
      // is registered.
      DependencyObject lObject = mViewPart as DependencyObject;
      if (lObject != null)
      {
        // The tree has to be scanned before the Uninitialized check below, so nested controls can
        // also add their commands to a new processor.
        RegisterCommandEnabledControls(lObject);
      }

      if (lProcessor == null)
      {
        // No processor with this name was found, so use the default processor for dialogs.
        lProcessor = mCommandManager.CreateProcessor(iWithUndoStack, mConsumerDialog.CommandProcessorName);
      }

      // A processor that was reused is already initialized. Its commands, including the dialog
      // result command, must not be added again.
      if (lProcessor.State == CoeCommandProcessorState.Uninitialized)
      {
        // We just got a new processor, so give the dialog the opportunity to add its commands.
        foreach (ICnCommandEnabledControl lCommandEnabledControl in mCommandEnabledControls)
        {
          try
          {
            // Each control is isolated, so one failing initializer does not stop the other
            // controls from registering their commands.
            lCommandEnabledControl.InitializeCommandsHandler(lProcessor);
          }
          catch (Exception lException)
          {
            CnSession.Instance.ProcessUnhandledException(lException);
          }
        }
        // We have to wait until the command processor is initialized before we can create our special command that allows
        // us to execute program-initiated ok/cancel. By creating this command, it gets added to the processor
        // command list - which makes it a little simpler to create and execute the ok/cancel commands when the user
        // hits the OK or Cancel button (see callOk() and callCancel()).
        // ATTENTION! The rule "Always initialize commands from bottom to top, otherwise custom commands are placed after
        // CoCommandDialogResult which can lead to expections, if that command is executed." is not valid.
        // The reason is, that when using the dialogs in bi add-ins the CommandHandler handles all ProcessingFinished events,
        // which means that also the CoCommandDialogResult is raised even if a custom command was executed. Setting the
        // ProcessingFinishedEventArg false e.g. in a custom command dialog would result in till now unwaited situations e.g.
        // the BiAddInExceptionManager dialog would not been closed properly.
        lProcessor.AddCommand(new CoCommandDialogResult(lProcessor));

        // EndInit moves the processor out of the Uninitialized state, so a later dialog that gets
        // the same processor skips the command setup.
        lProcessor.EndInit();
      }

      // Always handle the processor events, because we use the events to realize our intended dialog behaviour.
      lProcessor.ProcessingStarted += lCommandProcessor_ProcessingStarted;
      // These handlers are attached on every initialization, even when the processor is shared.
      // UnInitializeCommandInfrastructure detaches them, so the same instance does not receive
      // events twice.
      lProcessor.ProcessingFinished += lCommandProcessor_ProcessingFinished;
      lProcessor.CommandDeserialized += lCommandProcessor_CommandDeserialized;
      lProcessor.ContextDeserialized += lCommandProcessor_ContextDeserialized;

      // Every control is given the same processor, so results and state updates stay consistent
      // across the dialog and its child controls.
      ControlCommandProcessor = lProcessor;
      mConsumerDialog.ControlCommandProcessor = lProcessor;
      foreach (ICnCommandEnabledControl lControl in mCommandEnabledControls)
        lControl.ControlCommandProcessor = lProcessor;

      // Push the command processor as the currently active processor.
      mCommandManager.CommandProcessorPush(ControlCommandProcessor);

      if (iInitialCommandContext != null)
      {
        // The supplied context sets the first enabled state of the commands, for cases where it
        // cannot be calculated again or does not need to be.
        lProcessor.CalculateContext(iInitialCommandContext);
      }
    }
    #endregion

    #region command processor event handlers

    protected void lCommandProcessor_ProcessingStarted(object iSender, CoProcessingStartedEventArgs iEventArgs)
    {
    }

    /// <summary>
    /// Base class method handles the special command "DialogResult" and lets all other command results
    /// be handled by the derived classes.
    /// </summary>
    /// <param name="iSender">The command processor</param>
    /// <param name="iEventArgs">Contains details about the commands executed</param>
    protected void lCommandProcessor_ProcessingFinished(object iSender, CoProcessingFinishedEventArgs iEventArgs)
    {
      // Only handle processors we are "watching out" for
      if (!iSender.Equals(ControlCommandProcessor))
        return;

      // Special handling for the DialogResult command. When encountered we dont want the derived class to handle the result (since that
      // would be the same for all dialogs anyway). So we implement that result handling here (CancelHandler(), OKHandler()) and return right from
      // this method - NOT allowing the derived implementation to be called at all for such commands.
      if (iEventArgs.Command is CoCommandDialogResult)
      {
        // The command was already type-checked on the line above, so this cast cannot fail.
        CoCommandDialogResult lResult = (CoCommandDialogResult)iEventArgs.Command;
        if (lResult.DialogResult == System.Windows.Forms.DialogResult.OK)
        {
          mConsumerDialog.OKHandler();
        }
        else if (lResult.DialogResult == System.Windows.Forms.DialogResult.Cancel)
        {
          mConsumerDialog.CancelHandler();
        }
        // Having executed CoCommandDialogResult ("OK or "Cancel") reset the flag. From now on the activated dialog can be closed
        // from the BiAddInExceptionManager if an exception occurred while an API call was executed. Otherwise the CnTraceableDialogService
        // dispose is not called and internal variables of the IViewModel are not resetted for a next open.
        mIsActivated = false;
        // The return is deliberate. Controls are never told about a dialog result command, because
        // OKHandler or CancelHandler already covers it.
        return;
      }

      // Process changed event: update control state
      foreach (ICnCommandEnabledControl lControl in mCommandEnabledControls)
      {
        try
        {
          // Each control is called inside its own try/catch, so an exception in one control still
          // lets the later controls update their state.
          lControl.ProcessingFinishedHandler(iSender, iEventArgs);
        }
        catch (Exception lException)
        {
          CnSession.Instance.ProcessUnhandledException(lException);
        }
      }
    }

    protected void lCommandProcessor_CommandDeserialized(CoCommandProcessor iSender, CoCommandDeserializedEventArgs iEventArgs)
    {
      foreach (ICnCommandEnabledControl lControl in mCommandEnabledControls)
      {
        try
        {
          // Exceptions are routed to the session handler per control, so every control still
          // receives the event.
          lControl.CommandDeserializedHandler(iSender, iEventArgs);
        }
        catch (Exception lException)
        {
          CnSession.Instance.ProcessUnhandledException(lException);
        }
      }
    }

    protected void lCommandProcessor_ContextDeserialized(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
    {
      foreach (ICnCommandEnabledControl lControl in mCommandEnabledControls)
      {
        try
        {
          // Same isolation as above: a control that throws does not stop the others from getting
          // the deserialized context.
          lControl.ContextDeserializedHandler(iSender, iEventArgs);
        }
        catch (Exception lException)
        {
          CnSession.Instance.ProcessUnhandledException(lException);
        }
      }
    }

    /// <summary>
    /// Builds the list of controls that require to be registered with the command
    /// infrastructure.
    /// </summary>
    /// <param name="depObj">Dependency object the search will be based on</param>
    public void RegisterCommandEnabledControls(DependencyObject depObj)
    {
      // The walk is depth-first over the logical tree. A control that also has command-enabled
      // children registers both itself and those children.
      if (depObj != null)
      {
        foreach (Object lChild in LogicalTreeHelper.GetChildren(depObj))
        {
          ICnCommandEnabledControl lCommandEnabledControl = lChild as ICnCommandEnabledControl;
          if (lCommandEnabledControl != null)
          {
            // Nothing is checked for duplicates. A control that is reachable twice in the tree
            // would get every event twice.
            mCommandEnabledControls.Add(lCommandEnabledControl);
          }
          // Search for further children
          DependencyObject lDependencyChild = lChild as DependencyObject;
          if (lDependencyChild != null)
          {
            RegisterCommandEnabledControls(lDependencyChild);
          }
        }
      }
    }
    #endregion

    #region doActivate

    /// <summary>
    /// This method represent the cancel/close/x button or escape button
    /// </summary>
    public void CallCancelHandler()
    {
      // This throws if the infrastructure was already uninitialized, because DoDialogResult
      // requires a live processor.
      DoDialogResult(System.Windows.Forms.DialogResult.Cancel);

      // When using "Exit Strategy Command Handler" instead of mCommandHandler.UnRegisterDialog which is done in CnAbstractCommandEnabledDialog.CancelHandler()
      // UnInitializeCommandInfrastructure has to been called. This done form here.
      if (mAllowUninitializedCall)
        UnInitializeCommandInfrastructure();
    }

    /// <summary>
    /// This method represent the Ok button
    /// </summary>
    /// <remarks>
    /// In fact, the OK button in this dialog is no longer necessary.
    /// The workflows of all available commands are realized in a way that the dialog will
    /// not close itself - but all functionalities regarding dialog zoom etc. are still available so
    /// that this dialog can run in expert sessions on an API-provided dialog.
    /// </remarks>
    public void CallOkHandler()
    {
      // The same contract as Cancel applies: the OK result runs through the processor first, and
      // teardown happens only after that.
      DoDialogResult(System.Windows.Forms.DialogResult.OK);

      // When using "Exit Strategy Command Handler" instead of mCommandHandler.UnRegisterDialog which is done in CnAbstractCommandEnabledDialog.CancelHandler()
      // UnInitializeCommandInfrastructure has to been called. This done form here.
      if (mAllowUninitializedCall)
        UnInitializeCommandInfrastructure();
    }

    /// <summary>
    /// Common method to determine the correct flow of this dialog when
    /// a) callOK is called => e.g. Ok-Button or Enter key pressed
    /// b) callCancel is called => e.g. Cancel Button, X-button or ESC Key pressed
    /// </summary>
    /// <param name="iDialogResult">CommandButton.CANCEL, or CommandButton.OK</param>
    private void DoDialogResult(System.Windows.Forms.DialogResult iDialogResult)
    {
      // The parameters are created before the null check, so an uninitialized call still throws
      // the descriptive exception below.
      CoCommandDialogResultParameters lParameters = new CoCommandDialogResultParameters(iDialogResult);

      if (ControlCommandProcessor == null)
        throw new Exception("UnInitializeCommandInfrastructure already removed the ControlCommandProcessor.");

      // The command is looked up by name. It exists only if this service's InitializeCommands
      // created the processor, or if the owner's processor already had it, so a missing command is
      // skipped silently.
      CoCommandBase lCommand = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
      if (lCommand != null)
      {
        // Running the command through the processor raises ProcessingFinished, and that event is
        // what calls OKHandler or CancelHandler.
        ControlCommandProcessor.DoExecuteCommand(lCommand, lParameters);
      }
    }

    #endregion

    #region Properties

    public CoCommandProcessor ControlCommandProcessor { get; set; }
    #endregion

    /// <summary>
    /// Called in activate-handler of window.
    /// </summary>
    public void DoActivate()
    {
      // Only the first activation counts. Later Activated events do nothing until a dialog result
      // or uninitialization clears the flag.
      if (mIsActivated)
        return;

      mIsActivated = true;
    }

    private void DetachViewEventHandler()
    {
      if (mViewPart != null)
        mViewPart.Activated -= ViewPart_Activated;
    }

    private void AttachViewEventHandler()
    {
      if ((mViewPart != null))
        mViewPart.Activated += ViewPart_Activated;
    }

    #region CoTraceableDialogService Members

    public void Dispose()
    {
      // The handler is detached first, so an activation during teardown cannot mark the dialog
      // active again.
      DetachViewEventHandler();
      UnInitializeCommandInfrastructure();
    }

    #endregion
  }
}
