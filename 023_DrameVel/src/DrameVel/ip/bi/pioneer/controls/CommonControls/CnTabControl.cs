/*
 * Routes tab changes through the command processor via CnTabChangeByCommandImpl. User selections
 * are passed to the helper as tab-changed notifications. Completed tab-selected commands carrying
 * this control's Name set the selected tab.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.commands;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// CnTabControl
    /// </summary>
    public class CnTabControl : TabControl,
      ICnCommandEnabledControl,
      ICnTabChangeByCommand
    {
        #region Fields
        /// <summary>
        /// Holds the tab-change command logic and receives this control as its
        /// ICnTabChangeByCommand source.
        /// </summary>
        private readonly CnTabChangeByCommandImpl mTabControlCommandImpl;
        #endregion

        #region Constructors
        /// <summary>
        /// C'tor
        /// </summary>
        public CnTabControl()
          : base()
        {
            // Register events to handle the asynchronous tab change command
            mTabControlCommandImpl = new CnTabChangeByCommandImpl(this);
            this.SelectedIndexChanged += CnTabControl_SelectedIndexChanged;
        }
        #endregion

        #region IMethods

        private void CnTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            mTabControlCommandImpl.TabChanged(this);
        }
        #endregion Methods

        #region ICnCommandEnabledControl Members

        /// <inheritdoc />
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            var lTabCommand = eventArgs.Command as CnTabChangeByCommandImpl.CommandTabSelected;
            if (lTabCommand != null && lTabCommand.SenderName.Equals(this.Name))
            {
                // The handler is detached while applying the command's index, so setting
                // SelectedIndex does not report a new tab change back to the processor.
                this.SelectedIndexChanged -= CnTabControl_SelectedIndexChanged;
                this.SelectedIndex = lTabCommand.SelectedTab;
                this.SelectedIndexChanged += CnTabControl_SelectedIndexChanged;
            }
        }

        /// <inheritdoc />
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        /// <inheritdoc />
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <inheritdoc />
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // The null check covers calls made while the helper is not yet assigned.
            mTabControlCommandImpl?.InitializeCommandsHandler(commandProcessor);
        }

        /// <inheritdoc />
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public CoCommandProcessor ControlCommandProcessor { get; set; }

        #endregion ICoCommandEnabledControl Members

        /// <summary>
        /// Explicit implementations give the helper read-only access to the name and selected
        /// index.
        /// </summary>
        string ICnTabChangeByCommand.Name => this.Name;
        int ICnTabChangeByCommand.SelectedIndex => this.SelectedIndex;
    }
}
