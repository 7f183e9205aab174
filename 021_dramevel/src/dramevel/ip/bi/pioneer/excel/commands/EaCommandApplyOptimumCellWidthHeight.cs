using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Optimum Cell Width/Height
    /// </summary>
    [Serializable()]
    public class EaCommandApplyOptimumCellWidthHeight : CrCommandMultiPropertyChange
    {
        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="EaCommandApplyOptimumCellWidthHeight"/> class
        /// </summary>
        /// <param name="iCommandProcessor">Command processor instance</param>
        public EaCommandApplyOptimumCellWidthHeight(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
        #endregion
        #region Init
        /// <summary>
        /// Initializes command
        /// </summary>
        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("chk.Autofit", "Optimum Cell Width/Height");
            Init("dramevel.ip.bi.pioneer.excel.command.applyOptimumCellWidthAndHeight", -1, text);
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
            get { return CoLanguageOptions.GetLocalizedText("chk.Autofit", "Optimum Cell Width/Height"); }
        }
        #endregion


        #region Internal Methods
        /// <summary>
        /// Executes command
        /// </summary>
        /// <returns>True if command is successfully execute</returns>
        /// <exception cref="Exception">Exceptions are handled by command processor</exception>
        protected override bool ExecuteCommand()
        {
            if (CommandContext == null || CommandContext.Views.Count == 0 || CommandContext.FirstView == null || CommandContext.FirstView.ModelObject is EaEmpty)
            {
                return false;
            }

            var grid = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
            if (grid == null)
            {
                return false;
            }

            mTargetModels = new List<ICoModel>();
            mSourceProperties = new List<CoPropertyBase>();

            //Set target model to grid
            mTargetModels.Add(grid);

            //Set bool toggle to source property
            var cloned = (CoPropertyBool)grid.AutoFit.Clone();
            // Sync mode keeps the current autofit value and clears the flag; otherwise the value
            // is inverted.
            if (SyncWithMaster)
            {
                cloned.BoolValue = grid.AutoFit.BoolValue;
                SyncWithMaster = false;
            }
            else
            {
                cloned.BoolValue = !grid.AutoFit.BoolValue;
            }
            mSourceProperties.Add(cloned);

            //If model is master also add dependent models
            if (grid.IsMaster == true)
                foreach (EaItemGrid dependentModel in grid.GridContainer.Dependents)
                {
                    mTargetModels.Add(dependentModel);
                }

            // Toggle state is read back from the grid after the base class applies the change.
            var result = base.ExecuteCommand();
            ToggleState = grid.AutoFit.BoolValue;

            return result;
        }

        /// <summary>
        /// Updates command visibility
        /// </summary>
        /// <param name="iCommandContext">Command context</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Missing context or an empty model clears the toggle and disables the command.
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
            ToggleState = grid.AutoFit.BoolValue;

            // Dependent tables cannot change this setting themselves.
            if (grid.IsDependent == true)
            {
                Enabled = false;
            }
        }
        #endregion
    }
}
