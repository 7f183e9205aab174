using System;
using System.IO;
using System.Text;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// This class represents the command to apply a changed bics XML to the query object
    /// </summary>
    [Serializable]
    public class CrCommandSupportApplyBicsXml : CoCommandBase
    {
        #region CONSTRUCTORS
        //----------------------------------------------------------------------
        //----------------------------------------------------------------------
        //					---      CONSTRUCTORS      ---
        //----------------------------------------------------------------------
        //----------------------------------------------------------------------
        public CrCommandSupportApplyBicsXml(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        } 
        #endregion CONSTRUCTORS

        #region overridden_methods
        //----------------------------------------------------------------------
        //----------------------------------------------------------------------
        //					---     overridden_methods     ---
        //----------------------------------------------------------------------
        //----------------------------------------------------------------------

        /// <summary>
        /// Initializes the command
        /// </summary>
        protected override void Init()
        {
            // iconId is set to CoConstants.UNDEFINED_INT as long as we dont have an icon for this command
            Init("dramevel.ip.bi.pioneer.core.commands.applybicsxml", CoConstants.UNDEFINED_INT, "Apply BICS Xml");
        }

        /// <summary>
        /// Initializes the command
        /// </summary>
        /// <param name="iName">the name</param>
        /// <param name="iIconId">the iconId</param>
        /// <param name="iText">the displayed text</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true; 
        }

        /// <summary>
        /// The dialog is static, so it is shared by every instance of this command and remembers
        /// its last folder between runs.
        /// </summary>
        private static OpenFileDialog _fileDialog = new OpenFileDialog();

        /// <summary>
        /// Executes the command 
        /// </summary>
        /// <returns>whether it was successfully executed</returns> 
        protected override bool ExecuteCommand()
        {
            // Every step needs a data provider with a query view; if any is missing, the command
            // reports failure before the dialog is shown.
            if (CommandContext.FirstView == null)
                return false;
            ICrDataProvider dataProvider = CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);
            if (dataProvider == null) return false;
            CrQueryView queryView = dataProvider.CrQueryView;
            if ( queryView == null) return false;
            // RestoreDirectory puts the process working directory back after the dialog closes.
            _fileDialog.RestoreDirectory = true;
            if (_fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // OpenFile opens the chosen file read-only; both the stream and the reader are
                    // disposed by the using blocks.
                    using (Stream stream = _fileDialog.OpenFile())
                    {
                        if (stream != null)
                        {
                            using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                            {
                                // The whole file is read as UTF-8 text and passed unchanged as the
                                // new query state.
                                string bicsXMLRead = sr.ReadToEnd();
                                ((ISelector)(queryView.QueryView)).setStateByXml(bicsXMLRead, 0);
                                dataProvider.RaiseRedisplayNecessary();
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Read or apply errors are shown to the user and not rethrown, so execution
                    // still returns true.
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }

            // Returns true both when the dialog is cancelled and after an error is shown.
            return true;
        }

        /// <summary>
        /// Undo execution of the command
        /// </summary>
        /// <returns>whether it was successfully undone</returns>
        public override bool Undo()
        {
            // Undo and Redo report success without restoring or reapplying any state.
            return true;
        }

        /// <summary>
        /// Redo execution of the command
        /// </summary>
        /// <returns>whether it was successfully redone</returns>
        public override bool Redo()
        {
            return true;
        }

        /// <summary>
        /// Updates the Visiblestate of the command depending on the given CommandContext
        /// </summary>
        /// <param name="iCommandContext">the CommandContext</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Enabled no matter what the context holds; ExecuteCommand checks for a usable view
            // itself.
            Enabled = true;
        }
        #endregion overridden_methods
    }
}
