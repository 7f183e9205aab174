/*
 * Toolbar and menu item that runs a command through a command processor when clicked. The
 * constructor creates a command view around the item itself; assigning Command then hands that
 * view the processor's registered command with the same name. A click runs inside a session
 * callback bracket, raises the base click and then calls Execute, which adds a value-list index
 * from Tag when needed. Enabled, Text and Visible are re-declared so they stay out of the
 * designer, and the interface image is kept in a field of its own.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.main;
using System;
using System.ComponentModel;
using System.Drawing;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// BarItem extension that supports command bindings
    /// </summary>
    public class CnCommandBarItem : BarItem, ICoCommandView, ICoCommandViewBase
    {
        /// <summary>
        /// Created in the constructor and never replaced, so the Command setter can use it without
        /// a null check.
        /// </summary>
        private CoCommandViewBase mCommandView;
        private CoCommandBase mCommand;
        private ICoCommandProcessor mCommandProcessor;
        /// <summary>
        /// Holds the image set through ICoCommandViewBase; it is separate from any image stored on
        /// the base item.
        /// </summary>
        private Image mImage;

        /// <summary>
        /// The related command to execute
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CoCommandBase Command
        {
            get
            {
                return mCommand;
            }
            set
            {
                mCommand = value;

                if (mCommand != null)
                {
                    // CommandProcessor must be set before a non-null Command is assigned. The view
                    // receives the processor's registered command looked up by name, not the
                    // assigned object. Assigning null leaves the view's command unchanged.
                    mCommandView.Command = CommandProcessor.Commands()[mCommand.Name];
                }
            }
        }

        /// <summary>
        /// The related command processor
        /// May be typecasted into CoCommandProcessor
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ICoCommandProcessor CommandProcessor
        {
            get
            {
                return mCommandProcessor;
            }
            set
            {
                mCommandProcessor = value;
            }
        }

        /// <summary>
        /// If false command execution will be disabled and the visual state will be grayed out
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// The command description to be shown in tooltips etc.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// The visual state of the underlying control
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        /// <summary>
        /// The image of the command button
        /// </summary>
        Image ICoCommandViewBase.Image
        {
            get
            {
                return mImage;
            }
            set
            {
                mImage = value;
            }
        }

        /// <summary>
        /// command changed flags
        /// </summary>
        private CoeCommandChangedFlags mCommandChangedFlags
            = CoeCommandChangedFlags.Text | CoeCommandChangedFlags.Enabled |
                CoeCommandChangedFlags.Visible | CoeCommandChangedFlags.Image;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CnCommandBarItem()
            : base()
        {
            // The item passes itself to the command view, so the view works on this item's Text,
            // Enabled, Visible and Image members.
            mCommandView = new CoCommandViewBase(this, true);

        }

        /// <summary>
        /// Does nothing while no processor is set, so clicks before wiring are ignored.
        /// </summary>
        public void Execute()
        {
            if (CommandProcessor != null)
            {
                if (Command is CoCommandValueListBase)
                {
                    CoCommandValueListBaseParameters parameters = null;
                    // For value-list commands Tag must hold a boxed int, such as 2 for the third
                    // value; any other Tag makes the unboxing cast throw, and OnItemClicked
                    // catches that.
                    parameters = new CoCommandValueListBaseParameters((int)this.Tag);
                    CommandProcessor.DoExecuteCommand(mCommand, parameters);
                }
                else
                {
                    CommandProcessor.DoExecuteCommand(mCommand);
                }
            }
        }

        protected override void OnItemClicked(EventArgs e)
        {
            try
            {
                // Both session calls come before the base click, so click handlers and the command
                // run inside the same callback.
                CnSession.Instance.EnsureCallbackNr(0);
                CnSession.Instance.CallbackStart();
                base.OnItemClicked(e);
                Execute();
            }
            catch (Exception ex)
            {
                // Exceptions from handlers or from the command go to the session rather than up
                // into the message loop.
                CnSession.Instance.ProcessUnhandledException(ex);
            }
            finally
            {
                // Runs in finally, so the callback is closed even after an exception; the string
                // names the closing call site.
                CnSession.Instance.CallbackEnd("OnItemClicked");
            }
        }

        /// <summary>
        /// Toggle state value
        /// </summary>
        protected bool mToggleState;
        /// <summary>
        /// Toggle state
        /// </summary>
        public virtual bool ToggleState
        {
            get
            {
                return mToggleState;
            }
            set
            {
                mToggleState = value;
            }
        }

        /// <summary>
        /// command changed flags
        /// </summary>
        public CoeCommandChangedFlags CommandChangedFlags
        {
            get
            {
                return mCommandChangedFlags;
            }
            set
            {
                mCommandChangedFlags = value;
            }
        }
    }
}
