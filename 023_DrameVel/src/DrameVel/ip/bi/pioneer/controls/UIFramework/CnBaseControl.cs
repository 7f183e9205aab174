using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;

namespace dramevel.ip.bi.pioneer.controls.UIFramework
{
    /// <summary>
    /// Base of the add-in's panes: a user control that a task pane hosts and tells about context
    /// changes and finished commands, or that shows itself in a dialog form of its own.
    /// </summary>
    public class CnBaseControl : UserControl, ICnTaskpaneControl
    {
        /// <summary>
        /// Where the control is used.
        /// </summary>
        public enum Types
        {
            Taskpane,
            Independent,
            Structure
        }

        private string mHeader;
        private string mHeaderTextKey = "";
        private bool mIsCommandInfrastructureInitialized;
        private List<ICnCommandEnabledControl> mCommandEnabledControls = new List<ICnCommandEnabledControl>();

        #region Properties

        [Category("P4O")]
        [Browsable(true)]
        public Types UseType { get; set; } = Types.Taskpane;

        /// <summary>The title of the pane, and of the form when the control is shown as a dialog.</summary>
        [Category("P4O")]
        [Browsable(true)]
        public string Header
        {
            get { return mHeader; }
            set
            {
                mHeader = value;
                if (FormContainer != null)
                {
                    FormContainer.Text = mHeader;
                }
            }
        }

        [Category("P4O")]
        [Browsable(true)]
        [Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
        public string HeaderTextKey
        {
            get { return mHeaderTextKey; }
            set
            {
                mHeaderTextKey = value ?? "";
                if (!string.IsNullOrEmpty(mHeaderTextKey) && !DesignMode && CnSession.Instance != null)
                {
                    Header = CoLanguageOptions.GetLocalizedText(mHeaderTextKey, Header);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual CoCommandProcessor ControlCommandProcessor { get; set; }

        /// <summary>Set once <see cref="Init"/> has run.</summary>
        [Browsable(false)]
        public bool Initialized { get; set; }

        /// <summary>Set once the control has been shown.</summary>
        [Browsable(false)]
        public bool AlreadyShowed { get; set; }

        /// <summary>When set, <see cref="Show"/> opens the control modally in a form of its own.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowAsDialog { get; set; }

        /// <summary>The form that holds the control while it is shown as a dialog.</summary>
        [Browsable(false)]
        public Form FormContainer { get; set; }

        /// <summary>The result the dialog closed with.</summary>
        [Browsable(false)]
        public DialogResult FormDialogResult { get; set; } = DialogResult.None;

        [Browsable(false)]
        public IButtonControl DialogAcceptButton { get; set; }

        [Browsable(false)]
        public IButtonControl DialogCancelButton { get; set; }

        /// <summary>Width of the dialog form; -1 takes the control's width.</summary>
        [Category("P4O")]
        public int DialogWidth { get; set; } = -1;

        /// <summary>Height of the dialog form; -1 takes the control's height.</summary>
        [Category("P4O")]
        public int DialogHeight { get; set; } = -1;

        /// <summary>Location of the dialog form; (0, 0) centres it on the screen.</summary>
        [Category("P4O")]
        public Point DialogLocation { get; set; }

        [Category("P4O")]
        [Editor(typeof(CnImageListKeyDesigner), typeof(UITypeEditor))]
        public string DialogIconKey { get; set; } = "";

        #endregion

        #region Task pane

        /// <summary>
        /// Passes the command context to the control.
        /// </summary>
        public virtual void Init(CoCommandContext commandContext)
        {
            Initialized = true;
        }

        public virtual void ContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
        }

        public virtual void ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        /// <summary>
        /// Whether the control can show the given context.
        /// </summary>
        public virtual bool CanIWorkWithContext(CoCommandContext context)
        {
            return true;
        }

        /// <summary>
        /// Returns the control to the state it has before any context is shown.
        /// </summary>
        public virtual void Reset()
        {
            Initialized = false;
        }

        #endregion

        #region Dialog

        /// <summary>
        /// Shows the control; as a dialog when <see cref="ShowAsDialog"/> is set.
        /// </summary>
        public new void Show()
        {
            if (!ShowAsDialog)
            {
                base.Show();
                AlreadyShowed = true;
                return;
            }

            using (Form form = new Form())
            {
                FormContainer = form;
                form.Text = Header;
                form.ShowIcon = false;
                form.ShowInTaskbar = false;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                if (!string.IsNullOrEmpty(DialogIconKey))
                {
                    Icon icon = CoSharedImageList.GetIconByName(DialogIconKey, CoSharedImageList.ImageSizesEnum.Image16x16);
                    if (icon != null)
                    {
                        form.Icon = icon;
                        form.ShowIcon = true;
                    }
                }
                form.ClientSize = new Size(DialogWidth > 0 ? DialogWidth : Width, DialogHeight > 0 ? DialogHeight : Height);
                if (DialogLocation.IsEmpty)
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = DialogLocation;
                }
                form.AcceptButton = DialogAcceptButton;
                form.CancelButton = DialogCancelButton;

                DockStyle oldDock = Dock;
                Dock = DockStyle.Fill;
                form.Controls.Add(this);
                AlreadyShowed = true;
                DialogResult result = form.ShowDialog();
                if (FormDialogResult == DialogResult.None)
                {
                    FormDialogResult = result;
                }
                form.Controls.Remove(this);
                Dock = oldDock;
                FormContainer = null;
            }
        }

        /// <summary>
        /// Closes the dialog form that holds the control.
        /// </summary>
        public void Close()
        {
            if (FormContainer != null)
            {
                FormContainer.DialogResult = FormDialogResult;
                FormContainer.Close();
            }
        }

        #endregion

        #region Command infrastructure

        /// <summary>
        /// Creates the command processor of a command-enabled dialog control, lets its command-enabled
        /// child controls register their commands and hands the processor to them.
        /// </summary>
        public virtual void InitializeCommandInfrastructure()
        {
            if (DesignMode || mIsCommandInfrastructureInitialized || !(this is ICnCommandEnabledDialog dialog) || CnSession.Instance == null)
            {
                return;
            }

            CoCommandProcessor processor = CnSession.Instance.CommandManager.GetCommandProcessor(dialog.CommandProcessorName);

            mCommandEnabledControls = new List<ICnCommandEnabledControl> { dialog };
            RegisterCommandEnabledControls(this);

            if (processor == null)
            {
                processor = CrCommandProcessor.Create(CnSession.Instance.CommandManager, true, dialog.CommandProcessorName);
                foreach (ICnCommandEnabledControl control in mCommandEnabledControls)
                {
                    try
                    {
                        control.InitializeCommandsHandler(processor);
                    }
                    catch (Exception ex)
                    {
                        CnSession.Instance.ProcessUnhandledException(ex);
                    }
                }
                processor.AddCommand(new CoCommandDialogResult(processor));
                processor.EndInit();
            }

            processor.ProcessingStarted += CommandProcessor_ProcessingStarted;
            processor.ProcessingFinished += CommandProcessor_ProcessingFinished;
            processor.CommandDeserialized += CommandProcessor_CommandDeserialized;
            processor.ContextDeserialized += CommandProcessor_ContextDeserialized;
            ControlCommandProcessor = processor;
            foreach (ICnCommandEnabledControl control in mCommandEnabledControls)
            {
                control.ControlCommandProcessor = processor;
            }
            // Pushed last, after the controls hold the processor; UnInitializeCommandInfrastructure
            // pops it.
            CnSession.Instance.CommandManager.CommandProcessorPush(processor);
            mIsCommandInfrastructureInitialized = true;
        }

        protected void UnInitializeCommandInfrastructure()
        {
            if (!mIsCommandInfrastructureInitialized || ControlCommandProcessor == null)
            {
                return;
            }
            ControlCommandProcessor.ProcessingStarted -= CommandProcessor_ProcessingStarted;
            ControlCommandProcessor.ProcessingFinished -= CommandProcessor_ProcessingFinished;
            ControlCommandProcessor.CommandDeserialized -= CommandProcessor_CommandDeserialized;
            ControlCommandProcessor.ContextDeserialized -= CommandProcessor_ContextDeserialized;
            if (CnSession.Instance != null)
            {
                CnSession.Instance.CommandManager.CommandProcessorPop();
                CnSession.Instance.CommandManager.RemoveProcessor(ControlCommandProcessor.ID);
            }
            foreach (ICnCommandEnabledControl control in mCommandEnabledControls)
            {
                control.ControlCommandProcessor = null;
            }
            mIsCommandInfrastructureInitialized = false;
        }

        private void RegisterCommandEnabledControls(Control parentControl)
        {
            foreach (Control control in parentControl.Controls)
            {
                if (control is ICnCommandEnabledControl commandEnabled && !mCommandEnabledControls.Contains(commandEnabled))
                {
                    mCommandEnabledControls.Add(commandEnabled);
                }
                RegisterCommandEnabledControls(control);
            }
        }

        /// <summary>
        /// A DialogResult command is answered by the dialog's OK or Cancel handler; any other
        /// command is passed on to the registered controls.
        /// </summary>
        private void CommandProcessor_ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (!(this is ICnCommandEnabledDialog dialog))
            {
                return;
            }
            if (eventArgs.Command is CoCommandDialogResult command)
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
                return;
            }
            NotifyControls(control => control.ProcessingFinishedHandler(sender, eventArgs));
        }

        private void CommandProcessor_ProcessingStarted(object sender, CoProcessingStartedEventArgs eventArgs)
        {
            // Inner commands never clear the message queue, so messages raised earlier in an outer
            // command survive.
            if (eventArgs.Command.IsClearingMessageQueue && !eventArgs.Command.IsInnerCommand)
            {
                CnSession.Instance.MessageUi.ClearMessages();
            }
        }

        private void CommandProcessor_CommandDeserialized(CoCommandProcessor sender, CoCommandDeserializedEventArgs eventArgs)
        {
            NotifyControls(control => control.CommandDeserializedHandler(sender, eventArgs));
        }

        private void CommandProcessor_ContextDeserialized(CoCommandProcessor sender, CoContextDeserializedEventArgs eventArgs)
        {
            NotifyControls(control => control.ContextDeserializedHandler(sender, eventArgs));
        }

        /// <summary>
        /// Passes an event on to each registered control, over a copy of the list, as a handler may
        /// register or deregister controls.
        /// </summary>
        private void NotifyControls(Action<ICnCommandEnabledControl> handler)
        {
            foreach (ICnCommandEnabledControl control in new List<ICnCommandEnabledControl>(mCommandEnabledControls))
            {
                try
                {
                    handler(control);
                }
                catch (Exception ex)
                {
                    CnSession.Instance.ProcessUnhandledException(ex);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !DesignMode)
            {
                UnInitializeCommandInfrastructure();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
