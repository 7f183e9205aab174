using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.main;
using System;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    /// <summary>
    ///   global commands  class
    /// </summary>
    [Serializable]
    public class EaCommandToggleFddControlDpCheckBox : CoCommandBase
    {
        #region Variables

        private string mDpKey;

        private bool mNewValue;

        /// <summary>
        /// Not serialized, so a deserialized copy has no parent control and ExecuteCommand then
        /// returns false.
        /// </summary>
        [NonSerialized]
        private Control mParentControlInstance;

        /// <summary>
        ///   initializes the command with a processor
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.excel.commands.toggleFddControlDpCheckBox", -1, "dramevel.ip.bi.pioneer.excel.commands.toggleFddControlDpCheckBox");
        }

        /// <summary>
        ///   initializes the command
        /// </summary>
        /// <param name="iName">command name</param>
        /// <param name="iIconId">icon id</param>
        /// <param name="iText">text id</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = false;
            Visible = false;
            Enabled = false;
            IsUndoable = true;
            IsSyncComments = true;

            // Hidden and disabled in menus, so it is only run directly by code, but it is undoable
            // and goes onto the undo stack.
            IsTransferringPlanValues = true;
        }
        #endregion

        /// <summary>
        /// indicates that this the first execution, 
        /// therefore a recalculation of of model and UI and a refresh of the UI is needed
        /// </summary>
        private bool mFirstExecute = true;

        #region Constructor

        /// <summary>
        ///   constructor.
        /// </summary>
        /// <param name="iCommandProcessor"> command processor</param>
        public EaCommandToggleFddControlDpCheckBox(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        /// <summary>
        ///   cloning constructor
        /// </summary>
        /// <param name="iCommand">command to clone</param>
        public EaCommandToggleFddControlDpCheckBox(CoCommandBase iCommand) : base(iCommand)
        {
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        ///   updates the command's visible state
        /// </summary>
        /// <param name="iCommandContext">command context</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Always hidden and disabled, whatever the context.
            var lVisible = false;
            Enabled = lVisible;
            Visible = lVisible;
        }

        #endregion

        #region Properties
        /// <summary>
        ///  key of the data provider
        /// </summary>
        public string DpKey
        {
            get { return mDpKey; }
            set { mDpKey = value; }
        }

        /// <summary>
        /// indicates first execution
        /// </summary>
        public bool FirstExecute
        {
            get { return mFirstExecute; }
            set { mFirstExecute = value; }
        }

        /// <summary>
        ///  the parent control holding the properties view
        /// </summary>
        public Control ParentControlInstance
        {
            get { return mParentControlInstance; }
            set { mParentControlInstance = value; }
        }

        /// <summary>
        /// new value toggle affected DP Check Box
        /// </summary>
        public bool NewValue
        {
            get { return mNewValue; }
            set { mNewValue = value; }
        }

        /// <summary>
        /// Processes this Function using its properties.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            // Returns false unless the data provider for DpKey exists and the parent's first child
            // control is an EaFddPropertiesControl.
            var lResult = false;
            var lDp = EaSession.Instance.ActiveWbApplication.DataProviderManager.GetDataProvider(DpKey);

            if (lDp != null && ParentControlInstance != null)
            {
                // Only the first child of the parent is checked. Any other layout makes the
                // command do nothing.
                var lPropertyView = ParentControlInstance.Controls[0] as EaFddPropertiesControl;

                if (lPropertyView != null)
                {
                    // On the first run the checkbox has already been toggled by the user, so the
                    // UI is only written to the model and the undo text is set. Later runs toggle
                    // the checkbox themselves.
                    if (FirstExecute)
                    {
                        lPropertyView.UiToModel();

                        lResult = true;
                        string lNewValue = CoLanguageOptions.GetLocalizedText("cmd.UndoOn", "On");
                        if (!mNewValue)
                        {
                            lNewValue = CoLanguageOptions.GetLocalizedText("cmd.UndoOff", "Off");
                        }
                        // For example, key "DP_1" with NewValue false gives "Affected Data Source
                        // DP_1: Off".
                        TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.UndoToggleAffectedDp", "Affected Data Source {0}: {1}", mDpKey, lNewValue);
                    }
                    else
                    {
                        // Undo and redo both flip the checkbox again, because a toggle applied
                        // twice restores the state. The UI is then pushed to the model.
                        lPropertyView.ToggleAffectedDpCheckBox(lDp);

                        lPropertyView.UiToModel();

                        lResult = true;
                    }
                }
            }

            return lResult;
        }

        #endregion

        #region Override methods

        public override bool Undo()
        {
            // Clearing FirstExecute makes ExecuteCommand toggle instead of only recording. It
            // stays false after this, so every later undo or redo toggles.
            FirstExecute = false;
            return ExecuteCommand();
        }

        public override bool Redo()
        {
            FirstExecute = false;
            return ExecuteCommand();
        }
        #endregion

    }
}
