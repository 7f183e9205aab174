/*
 * Provides a Windows Forms base dialog that wires itself and its nested controls into a named
 * command processor from the session's command manager. InitializeCommandInfrastructure collects
 * every command-enabled control in the tree, reuses or creates the processor, subscribes to its
 * events and pushes it onto the manager's stack. UnInitializeCommandInfrastructure, called from
 * Dispose, undoes those steps. While it is wired, processor events are forwarded to the collected
 * controls, and a finished DialogResult command calls the dialog's OK or Cancel handler. The class
 * also manages the sheet-style border, start position, icon and localized title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.controls.UIFramework
{
    public class CnBaseDialog : Form, ICnBaseDialog
    {
        /// <summary>
        /// Guard for InitializeCommandInfrastructure; reset to false by
        /// UnInitializeCommandInfrastructure so the setup can run again.
        /// </summary>
        private bool _isCommandInfrastructureInitialized;
        /// <summary>
        /// Filled by InitializeCommands and kept free of duplicates by
        /// RegisterCommandEnabledControls; it stays null until InitializeCommands gets past its
        /// early return.
        /// </summary>
        private List<ICnCommandEnabledControl> _commandEnabledControls;
        /// <summary>
        /// Backing field for InSheet, also read by CreateParams when the window handle is built.
        /// </summary>
        private bool _inSheet = false;
        private PlatformTypes? _platform;

        [Browsable(true)]
        [Category("P4O")]
        public bool RememberSizeAndPosition { get; set; } = true;

        /// <summary>
        /// Write-once value: the setter only stores a value while the current one is null or
        /// PlatformTypes.None, so later assignments are ignored.
        /// </summary>
        public PlatformTypes? Platform
        {
            get
            {
                return _platform;
            }
            set
            {
                if (_platform == null || _platform == PlatformTypes.None)
                {
                    _platform = value;
                }
            }
        }

        #region contructor & dispose

        /// <summary>
        /// In design mode, or when no CnSession exists, the whole setup is skipped, including the
        /// Load subscription and SetIcon.
        /// </summary>
        protected CnBaseDialog()
        {
            if (DesignMode || CnSession.Instance == null)
            {
                return;
            }
            StartPosition = FormStartPosition.CenterScreen;
            // Overrides the property's initializer default of true, so BaseDialog_Load forces
            // CenterScreen unless a subclass sets it back to true.
            RememberSizeAndPosition = false;
            SizeGripStyle = SizeGripStyle.Hide;
            this.Padding = new Padding(1);

            // SetIcon below runs after this assignment and replaces the icon loaded here whenever
            // the office application is available.
            IconKey = "General.sap16";
            ShowIcon = false; // default not visible
            ShowInTaskbar = false;

            Load += new EventHandler(BaseDialog_Load);
            SetIcon();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The extra class style bit is added only outside design mode, for sheet dialogs,
                // on OS major version 5 or later, and only when the drop-shadow system feature is
                // present.
                if (! DesignMode && _inSheet && Environment.OSVersion.Version.Major >= 5 && OSFeature.IsPresent(SystemParameter.DropShadow))
                    cp.ClassStyle |= 0x00020000;
                return cp;
            }
        }

        /// <summary>
        /// Hook for subclasses: return false to keep BaseDialog_Load from showing the session's
        /// message UI.
        /// </summary>
        protected virtual bool CallMessageUiOnLoad()
        {
            return true;
        }

        /// <summary>
        /// InSheet is checked after the RememberSizeAndPosition branch, so a sheet dialog always
        /// ends up with Manual positioning even when CenterScreen was set just before.
        /// </summary>
        private void BaseDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode || !RememberSizeAndPosition)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            if (!DesignMode)
            {
                if (InSheet)
                {
                    StartPosition = FormStartPosition.Manual;
                }

                Cursor.Current = Cursors.Default;

                if (CallMessageUiOnLoad())
                {
                    CrSession.Instance.MessageUi?.Show();
                }
            }
        }

        /// <summary>
        /// Undoes the Load subscription and the command wiring only under the same condition under
        /// which the constructor set them up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (! DesignMode && CnSession.Instance != null)
            {
                Load -= BaseDialog_Load;
                UnInitializeCommandInfrastructure();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Properties

        [Category("P4O")]
        [Browsable(true)]
        [Editor(typeof(CnImageListKeyDesigner), typeof(UITypeEditor))]
        public string IconKey
        {
            get
            {
                return _iconKey;
            }
            // An empty or null key clears the stored key and hides the icon. Otherwise the key is
            // stored, and Icon changes only if a 16x16 icon with that name is found; ShowIcon is
            // not switched on here.
            set
            {
                if (! String.IsNullOrEmpty(value))
                {
                    _iconKey = value;
                    System.Drawing.Icon _icon = CoSharedImageList.GetIconByName(_iconKey, CoSharedImageList.ImageSizesEnum.Image16x16);
                    if (_icon != null)
                    {
                        Icon = _icon;
                    }
                }
                else
                {
                    _iconKey = "";
                    ShowIcon = false;
                }
            }
        }
        private string _iconKey = "";

        [Category("P4O")]
        [Browsable(true)]
        [Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
        public string TextKey
        {
            get
            {
                return _textKey;
            }
            // Null is stored as an empty string. An empty key leaves Text untouched, and any other
            // key replaces Text with the localized text, passing the current Text along to the
            // lookup.
            set
            {
                if (value != null)
                {
                    _textKey = value;
                    if (! String.IsNullOrEmpty(_textKey))
                    {
                        this.Text = CoLanguageOptions.GetLocalizedText(_textKey, Text);
                    }
                }
                else
                    _textKey = "";
            }
        }
        string _textKey = "";

        [Browsable(true), DefaultValue(false)]
        [Category("P4O")]
        public bool InSheet
        {
            get { return _inSheet; }
            // True gives a borderless, manually placed window; false restores a sizable, centered
            // one. The value also affects CreateParams and BaseDialog_Load.
            set
            {
                _inSheet = value;
                if (_inSheet)
                {
                    this.StartPosition = FormStartPosition.Manual;
                    this.FormBorderStyle = FormBorderStyle.None;
                }
                else
                {
                    this.StartPosition = FormStartPosition.CenterScreen;
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual CoCommandProcessor ControlCommandProcessor { get; set; }

        #endregion

        #region methodes

        /// <summary>
        /// When a processor is present, the result goes through the processor as the DialogResult
        /// command, and the OK or Cancel handler then runs from
        /// CommandProcessor_ProcessingFinished. Without a processor, the handlers are called
        /// directly, and any result other than OK or Cancel is ignored.
        /// </summary>
        private void DoDialogResult(DialogResult dialogResult)
        {
            //prio to a given ControlCommandProcessor
            if (ControlCommandProcessor != null)
            {
                CoCommandDialogResultParameters parameters = new CoCommandDialogResultParameters(dialogResult);
                // This name has to match the command that InitializeCommands adds as
                // CoCommandDialogResult; if no command is found, nothing happens.
                CoCommandBase command = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                if (command != null)
                {
                    ControlCommandProcessor.DoExecuteCommand(command, parameters);
                }
            }
            else
            {
                if (!(this is ICnCommandEnabledDialog dialog))
                {
                    //no handling for non-command-enabled dialogs
                    return;
                }
                switch (dialogResult)
                {
                    case DialogResult.Cancel:
                        dialog.CancelHandler();
                        break;
                    case DialogResult.OK:
                        dialog.OKHandler();
                        break;
                }
            }
        }

        protected void CallCancelHandler()
        {
            DoDialogResult(DialogResult.Cancel);
        }

        protected void CallOkHandler()
        {
            DoDialogResult(DialogResult.OK);
        }

        /// <summary>
        /// The stack pop and removal by ID come before ControlCommandProcessor is nulled, because
        /// the processor's ID is still needed. The flag is reset even when the branch is skipped.
        /// </summary>
        protected void UnInitializeCommandInfrastructure()
        {
            if (! DesignMode && this is ICnCommandEnabledDialog && ControlCommandProcessor != null)
            {
                if (CnSession.Instance != null)
                {
                    CnSession.Instance.CommandManager.CommandProcessorPop();
                    CnSession.Instance.CommandManager.RemoveProcessor(ControlCommandProcessor.ID);
                }

                ControlCommandProcessor.ProcessingStarted -= CommandProcessor_ProcessingStarted;
                ControlCommandProcessor.ProcessingFinished -= CommandProcessor_ProcessingFinished;
                ControlCommandProcessor.CommandDeserialized -= CommandProcessor_CommandDeserialized;
                ControlCommandProcessor.ContextDeserialized -= CommandProcessor_ContextDeserialized;

                this.ControlCommandProcessor = null;

                // unregister command processors from controls
                foreach (ICnCommandEnabledControl control in _commandEnabledControls)
                {
                    // Clears the shared processor reference from each registered control so that
                    // none keeps using the removed processor.
                    control.ControlCommandProcessor = null;
                }
            }

            _isCommandInfrastructureInitialized = false;
        }

        /// <summary>
        /// Idempotent: repeated calls do nothing until UnInitializeCommandInfrastructure resets the
        /// flag.
        /// </summary>
        public virtual void InitializeCommandInfrastructure()
        {
            if (!DesignMode && !_isCommandInfrastructureInitialized)
            {
                this.InitializeCommands();
                _isCommandInfrastructureInitialized = true;
            }
        }

        /// <summary>
        /// Looks the processor up by the dialog's CommandProcessorName. Commands are only created
        /// and initialized when no processor with that name exists yet; an existing one is reused
        /// and only gets the event subscriptions and control assignments.
        /// </summary>
        private void InitializeCommands()
        {
            if (! (this is ICnCommandEnabledDialog dialog) || CnSession.Instance == null)
            {
                return;
            }

            // determine existing command processor
            CoCommandProcessor existingProcessor = CnSession.Instance.CommandManager.GetCommandProcessor(dialog.CommandProcessorName);

            // register command processors via ICnCommandEnabled interface
            _commandEnabledControls = new List<ICnCommandEnabledControl>();
            if (this is ICnCommandEnabledControl control)
            {
                _commandEnabledControls.Add(control);
            }

            // Walks the whole control tree after the dialog itself has been added; the Contains
            // checks keep the dialog from being added a second time.
            RegisterCommandEnabledControls(this);

            // initialize command processor
            if (existingProcessor == null)
            {
                // create command processor
                existingProcessor = CrCommandProcessor.Create(CnSession.Instance.CommandManager, true, dialog.CommandProcessorName);

                // initialize commands
                foreach (ICnCommandEnabledControl commandEnabledControl in _commandEnabledControls)
                {
                    // An exception from one control is passed to the session's handler, so the
                    // remaining controls are still initialized.
                    try
                    {
                        commandEnabledControl.InitializeCommandsHandler(existingProcessor);
                    }
                    catch (Exception ex)
                    {
                        CnSession.Instance.ProcessUnhandledException(ex);
                    }
                }

                // add DialogResult command
                existingProcessor.AddCommand(new CoCommandDialogResult(existingProcessor));

                // Called only after all commands, including the DialogResult command, have been
                // added.
                existingProcessor.EndInit();
            }

            // register observers
            existingProcessor.ProcessingStarted += CommandProcessor_ProcessingStarted;
            existingProcessor.ProcessingFinished += CommandProcessor_ProcessingFinished;
            existingProcessor.CommandDeserialized += CommandProcessor_CommandDeserialized;
            existingProcessor.ContextDeserialized += CommandProcessor_ContextDeserialized;

            ControlCommandProcessor = existingProcessor;

            // register command processors to controls
            foreach (ICnCommandEnabledControl commandEnabledControl in _commandEnabledControls)
            {
                commandEnabledControl.ControlCommandProcessor = existingProcessor;
            }

            // Pairs with CommandProcessorPop in UnInitializeCommandInfrastructure.
            CnSession.Instance.CommandManager.CommandProcessorPush(ControlCommandProcessor);
        }

        /// <summary>
        /// Depth-first walk that adds each command-enabled descendant, and finally parentControl
        /// itself, skipping any already in the list. Contains is a linear search, so large trees
        /// cost quadratic time.
        /// </summary>
        internal void RegisterCommandEnabledControls(Control parentControl)
        {
            foreach (Control control in parentControl.Controls)
            {
                ICnCommandEnabledControl commandEnabled = control as ICnCommandEnabledControl;
                if (commandEnabled != null && ! this._commandEnabledControls.Contains(commandEnabled))
                {
                    this._commandEnabledControls.Add(commandEnabled);
                }
                RegisterCommandEnabledControls(control);
            }
            ICnCommandEnabledControl commandEnabledControl = parentControl as ICnCommandEnabledControl;
            if (commandEnabledControl != null && ! this._commandEnabledControls.Contains(commandEnabledControl))
            {
                this._commandEnabledControls.Add(commandEnabledControl);
            }
        }

        /// <summary>
        /// Mirror of RegisterCommandEnabledControls: removes parentControl and all its
        /// command-enabled descendants from the list; entries not present are simply not removed.
        /// </summary>
        internal void DeregisterCommandEnabledControl(Control parentControl)
        {
            ICnCommandEnabledControl commandEnabled;
            for (int i = 0; i < parentControl.Controls.Count; i++)
            {
                commandEnabled = parentControl.Controls[i] as ICnCommandEnabledControl;
                if (commandEnabled != null)
                {
                    this._commandEnabledControls.Remove(commandEnabled);
                }
                DeregisterCommandEnabledControl(parentControl.Controls[i]);
            }
            commandEnabled = parentControl as ICnCommandEnabledControl;
            if (commandEnabled != null)
            {
                this._commandEnabledControls.Remove(commandEnabled);
            }
        }

        /// <summary>
        /// Forwards the event to each registered control; an exception from one control is reported
        /// and does not stop the rest.
        /// </summary>
        protected void CommandProcessor_CommandDeserialized(CoCommandProcessor sender, CoCommandDeserializedEventArgs eventArgs)
        {
            if (!(this is ICnCommandEnabledDialog))
                return;

            foreach (ICnCommandEnabledControl control in _commandEnabledControls)
            {
                try
                {
                    control.CommandDeserializedHandler(sender, eventArgs);
                }
                catch (Exception ex)
                {
                    CnSession.Instance.ProcessUnhandledException(ex);
                }
            }
        }

        protected void CommandProcessor_ContextDeserialized(CoCommandProcessor sender, CoContextDeserializedEventArgs eventArgs)
        {
            if (!(this is ICnCommandEnabledDialog))
                return;

            foreach (ICnCommandEnabledControl control in _commandEnabledControls)
            {
                try
                {
                    control.ContextDeserializedHandler(sender, eventArgs);
                }
                catch (Exception ex)
                {
                    CnSession.Instance.ProcessUnhandledException(ex);
                }
            }
        }

        protected void CommandProcessor_ProcessingStarted(object sender, CoProcessingStartedEventArgs eventArgs)
        {
            // Only reacts to the dialog's own processor, since the handler might also be attached
            // elsewhere.
            if (!sender.Equals(ControlCommandProcessor) || !(this is ICnCommandEnabledDialog))
                return;

            // Messages are cleared only for top-level commands flagged to clear the queue; inner
            // commands leave them in place.
            if (eventArgs.Command.IsClearingMessageQueue && !eventArgs.Command.IsInnerCommand)
            {
                CnSession.Instance.MessageUi.ClearMessages();
            }
        }

        /// <summary>
        /// A DialogResult command finishing here is what runs the OK or Cancel handler after
        /// DoDialogResult sent it through the processor. Every other command is forwarded to the
        /// controls.
        /// </summary>
        protected void CommandProcessor_ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (!sender.Equals(ControlCommandProcessor))
                return;

            if (!(this is ICnCommandEnabledDialog dialog))
            {
                return;
            }

            CoCommandDialogResult command = eventArgs.Command as CoCommandDialogResult;
            if (command != null)
            {
                switch (command.DialogResult)
                {
                    case DialogResult.OK:
                        dialog.OKHandler();
                        break;
                    case DialogResult.Cancel:
                        dialog.CancelHandler();
                        break;
                }
            }
            else
            {
                // Iterates over a copy so that handlers can register or deregister controls
                // without breaking the enumeration.
                foreach (ICnCommandEnabledControl commandEnabledControl in new List<ICnCommandEnabledControl>(_commandEnabledControls))
                {
                    try
                    {
                        commandEnabledControl.ProcessingFinishedHandler(sender, eventArgs);
                    }
                    catch (Exception ex)
                    {
                        // Uses the virtual handler, which by default also sets DialogResult to
                        // Abort and so ends a modal dialog after a failing control handler.
                        ProcessUnhandledException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Meant to be paired with ProcessUserActionFinally using the same waitCursor value, so the
        /// session's callback start and end match.
        /// </summary>
        protected virtual void ProcessUserActionStart(CoUseWaitCursorEnum waitCursor)
        {
            CnSession.Instance.CallbackStart(waitCursor); // Start callback
        }

        protected virtual void ProcessUnhandledException(Exception exception)
        {
            CnSession.Instance.ProcessUnhandledException(exception);
            // closing the dialog with abort
            DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Shows the message UI before ending the callback.
        /// </summary>
        protected virtual void ProcessUserActionFinally(CoUseWaitCursorEnum waitCursor)
        {
            CrSession.Instance.MessageUi.Show();
            CnSession.Instance.CallbackEnd(waitCursor); // End of callback
        }

        /// <summary>
        /// Grows the dialog to half the screen's working area only when both dimensions are
        /// currently below that size. Example: a 1920x1080 working area gives a 960x540 target, so
        /// a 400x300 dialog becomes 960x540, while a 1000x300 dialog stays as it is.
        /// </summary>
        protected void AutoResize()
        {
            int maxWidth = Screen.GetWorkingArea(this).Width / 2;
            int maxHeight = Screen.GetWorkingArea(this).Height / 2;

            // only if the dialog width and height have not been modified
            if ((this.Height < maxHeight) && (this.Width < maxWidth))
            {
                this.Height = maxHeight;
                this.Width = maxWidth;
            }
        }

        /// <summary>
        /// Empty hook for subclasses that enable or disable their OK button; objectView is
        /// optional.
        /// </summary>
        protected internal virtual void UpdateOkButton(string objectView = null)
        {
        }

        /// <summary>
        /// Picks the icon from the host office application: PowerPoint and Word have their own
        /// icons, and any other value falls to the default icon. Without CofApplication it logs a
        /// warning and leaves the icon hidden, and any exception is logged rather than thrown, so
        /// construction continues.
        /// </summary>
        private void SetIcon()
        {
            try
            {
                if (CrCofGlobals.CofApplication == null)
                {
                    CoLogger.Write("CofApplication isn't available, no icon is set.", CoLogger.Severity.Warning);
                    return;
                }
                ShowIcon = true;
                switch (CrCofGlobals.CofApplication.OfficeApplication)
                {
                    case DrameVel.Cof.Interfaces.Office.OfficeApplicationEnum.PowerPoint:
                        Icon = CoSharedImageList.GetIconByName("DATASOURCE_AO_PRESENTATION_TRANSP", CoSharedImageList.ImageSizesEnum.Image16x16);
                        break;
                    case DrameVel.Cof.Interfaces.Office.OfficeApplicationEnum.Word:
                        Icon = CoSharedImageList.GetIconByName("DATASOURCE_AO_WORD_TRANSP", CoSharedImageList.ImageSizesEnum.Image16x16);
                        break;
                    default:
                        Icon = CoSharedImageList.GetIconByName("DATASOURCE_AO_WORKBOOK_TRANSP", CoSharedImageList.ImageSizesEnum.Image16x16);
                        break;
                }
            }
            catch(Exception ex)
            {
                CoLogger.Write("Exception occurred during setting icon for dialog.", ex, CoLogger.Severity.Error);
            }
        }
        #endregion
    }
}
