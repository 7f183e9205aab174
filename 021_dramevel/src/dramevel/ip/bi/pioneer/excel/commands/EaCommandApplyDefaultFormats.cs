using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Apply Default Formats
    /// </summary>
    [Serializable()]
    public class EaCommandApplyDefaultFormats : CrCommandMultiPropertyChange
    {
        /// <summary>
        /// Used in some cases if needed.
        /// Will override the selection/mouse over.
        /// Otherwise the selection of the view will be used to determine the master grid.
        /// </summary>
        [NonSerialized]
        private EaItemGrid mGrid = null;


        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="EaCommandApplyDefaultFormats"/> class
        /// </summary>
        /// <param name="iCommandProcessor">Command processor instance</param>
        public EaCommandApplyDefaultFormats(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
        #endregion

        #region Init
        /// <summary>
        /// Initializes command
        /// </summary>
        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("chk.ApplyFormatting", "Apply Default Formats");
            Init("dramevel.ip.bi.pioneer.excel.command.applyDefaultFormats", -1, text);
        }

        /// <summary>
        /// Initializes command with values
        /// </summary>
        /// <param name="iName">Identifier name for command</param>
        /// <param name="iIconId">Icon id for command</param>
        /// <param name="iText">Caption/Description for command</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            VisibleInContextMenu = false;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Gets undo and redo button text
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get { return CoLanguageOptions.GetLocalizedText("chk.ApplyFormatting", "Apply Default Formats"); }
        }

        /// <summary>
        /// Returns or sets the master grid which is used for execution.
        /// </summary>
        public EaItemGrid MasterGrid
        {
            get { return mGrid; }
            set { mGrid = value; }
        }
        #endregion

        /// <summary>
        /// Executes command
        /// </summary>
        /// <returns>True if command is successfully execute</returns>
        /// <exception cref="Exception">Exceptions are handled by command processor</exception>
        protected override bool ExecuteCommand()
        {
            // A preset master grid takes priority and skips the context checks entirely; otherwise
            // the grid comes from the first view.
            var tempGrid = mGrid;
            if (tempGrid == null)
            {
                if (CommandContext == null || CommandContext.Views.Count == 0 || CommandContext.FirstView == null || CommandContext.FirstView.ModelObject is EaEmpty)
                {
                    return false;
                }

                tempGrid = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
                if (tempGrid == null)
                {
                    return false;
                }
            }

            mTargetModels = new List<ICoModel>();
            mSourceProperties = new List<CoPropertyBase>();

            //Set target model to grid
            mTargetModels.Add(tempGrid);

            //Set bool toggle to source property
            var cloned = (CoPropertyBool)tempGrid.ApplyFormatting.Clone();
            // Sync mode applies the grid's current value unchanged and clears the flag, so only
            // one run is affected.
            if (SyncWithMaster)
            {
                cloned.BoolValue = tempGrid.ApplyFormatting.BoolValue;
                SyncWithMaster = false;
            }
            else
            {
                // Normal run toggles the current value.
                cloned.BoolValue = !tempGrid.ApplyFormatting.BoolValue;
            }
            mSourceProperties.Add(cloned);

            //If model is master also add dependent models
            if (tempGrid.IsMaster == true)
                foreach (EaItemGrid dependentModel in tempGrid.GridContainer.Dependents)
                {
                    mTargetModels.Add(dependentModel);
                }

            // Toggle state is read from the grid after the change so it shows the value actually
            // applied.
            var result = base.ExecuteCommand();
            ToggleState = tempGrid.ApplyFormatting.BoolValue;

            return result;
        }

        /// <summary>
        /// Updates command visibility
        /// </summary>
        /// <param name="iCommandContext">Command context</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Visibility uses the context only; a preset master grid does not affect the button
            // state.
            if (iCommandContext == null || iCommandContext.Views.Count == 0 || iCommandContext.FirstView == null || iCommandContext.FirstView.ModelObject is EaEmpty)
            {
                ToggleState = false;
                Enabled = false;
                return;
            }

            var grid = EaTypes.Instance.TryGetEaItemGrid(iCommandContext.FirstView.ModelObject);
            if (grid == null)
            {
                ToggleState = false;
                Enabled = false;
                return;
            }

            Enabled = true;
            ToggleState = grid.ApplyFormatting.BoolValue;

            // Disabled on dependent tables because their setting follows the master.
            if (grid.IsDependent == true)
            {
                Enabled = false;
            }
        }
    }
}
