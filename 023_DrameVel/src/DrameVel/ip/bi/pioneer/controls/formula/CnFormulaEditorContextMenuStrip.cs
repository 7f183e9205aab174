using dramevel.ip.bi.pioneer.common.commands;
using System;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.formula
{
    /// <summary>
    /// Derived menus supply their items in BuildEntries; the click on each item turns into a
    /// FormulaEditorAdd command carrying the item's Tag.
    /// </summary>
    internal abstract class CnFormulaEditorContextMenuStrip : dramevel.ip.bi.pioneer.controls.CommonControls.CnContextMenuStrip, dramevel.ip.bi.pioneer.controls.commands.ICnCommandEnabledControl
    {
        private CoCommandProcessor mCommandProcessor;
        private CnCommandFormulaEditorAdd mCommand;

        protected CnFormulaModel mModel;

        #region initialization

        public void Init(CnFormulaModel iModel)
        {
            mModel = iModel;

            // Entries must exist before RegisterEvents walks Items; items added after Init get no
            // click handler.
            BuildEntries();
            RegisterEvents();
        }
        #endregion


        protected abstract void BuildEntries();

        /// <summary>
        /// Required method for ICnCommandEnabled interface.
        /// </summary>

        public CoCommandProcessor ControlCommandProcessor
        {
            get;
            set;
        }

        /// <summary>
        /// Required method for ICnCommandEnabled interface. Currently not used.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        /// <summary>
        /// Required method for ICnCommandEnabled interface. Currently not used.
        /// </summary>
        /// <param name="commandProcessor"></param>
        /// <param name="iEventArgs"></param>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Required method for ICnCommandEnabled interface. Currently not used.
        /// </summary>
        /// <param name="iSender"></param>
        /// <param name="iEventArgs"></param>
        public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Required method for ICnCommandEnabled interface.
        /// </summary>
        /// <param name="commandProcessor"></param>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // The command is resolved once; later calls with another processor keep the first
            // command and the first processor.
            if (mCommand != null)
            {
                return;
            }

            mCommandProcessor = commandProcessor;

            // A FormulaEditorAdd command already on the processor is reused, so all menus share
            // one registered instance.
            CoCommandBase command = commandProcessor.GetCommand("FormulaEditorAdd");
            if (command != null)
            {
                mCommand = command as CnCommandFormulaEditorAdd;
                return;
            }
            command = new CnCommandFormulaEditorAdd(commandProcessor);
            commandProcessor.AddCommand(command);
            mCommand = command as CnCommandFormulaEditorAdd;
        }

        /// <summary>
        /// Registers the click event for all menu items.
        /// </summary>
        private void RegisterEvents()
        {
            foreach (ToolStripItem menuItem in Items)
            {
                CommonControls.CnToolStripMenuItem menuItem2 = menuItem as CommonControls.CnToolStripMenuItem;
                if (menuItem2 != null)
                {
                    RegisterEvents(menuItem2);
                }
            }
        }

        /// <summary>
        /// Registers the click event for individual menu items.
        /// </summary>
        /// <param name="iMenuItem"></param>
        private void RegisterEvents(CommonControls.CnToolStripMenuItem iMenuItem)
        {
            if (iMenuItem == null)
            {
                return;
            }

            // Parent menu items also get the handler; a parent without a string Tag does nothing
            // when clicked.
            iMenuItem.Click += new EventHandler(menuItem_Click);
            foreach (ToolStripItem menuItem in iMenuItem.DropDownItems)
            {
                dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripMenuItem menuItem2 = menuItem as dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripMenuItem;
                if (menuItem2 != null)
                {
                    RegisterEvents(menuItem2);
                }
            }
        }

        /// <summary>
        /// Event handler for a menu item click. Creates and executes command to add the selected operator to the end
        /// of the formula in the expression builder control.
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void menuItem_Click(object sender, EventArgs e)
        {
            CommonControls.CnToolStripMenuItem tsmi = sender as CommonControls.CnToolStripMenuItem;
            if (tsmi == null)
                return;

            // Clicks before InitializeCommandsHandler has run are ignored.
            if (mCommand == null)
                return;

            if (mCommandProcessor == null)
                return;

            // A clone is executed rather than the shared command, so each click carries its own
            // Value and the registered instance is never changed.
            CnCommandFormulaEditorAdd command = mCommand.Clone(null) as CnCommandFormulaEditorAdd;
            command.Value = tsmi.Tag as String;
            if (command.Value == null)
                return;
            mCommandProcessor.DoExecuteCommand(command);
        }


    }

}
