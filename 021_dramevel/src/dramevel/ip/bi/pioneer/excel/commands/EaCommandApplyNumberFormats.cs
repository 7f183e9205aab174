using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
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
    /// Apply Number Formats
    /// </summary>
    [Serializable()]
    public class EaCommandApplyNumberFormats : CrCommandMultiPropertyChange
    {
        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="EaCommandApplyNumberFormats"/> class
        /// </summary>
        /// <param name="iCommandProcessor">Command processor instance</param>
        public EaCommandApplyNumberFormats(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
        #endregion

        #region Init
        /// <summary>
        /// Initializes command
        /// </summary>
        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("chk.ApplyNumberFormats", "Apply Number Formats");
            Init("dramevel.ip.bi.pioneer.excel.command.applyNumberFormats", -1, text);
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
            get { return CoLanguageOptions.GetLocalizedText("chk.ApplyNumberFormats", "Apply Number Formats"); }
        }
        #endregion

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
            var cloned = (CoPropertyBool)grid.ApplyNumberFormats.Clone();
            // Unlike the other format toggles, there is no sync mode and no spread to dependent
            // tables; only this grid is inverted.
            cloned.BoolValue = !grid.ApplyNumberFormats.BoolValue;
            mSourceProperties.Add(cloned);

            var result = base.ExecuteCommand();
            ToggleState = grid.ApplyNumberFormats.BoolValue;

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
            ToggleState = grid.ApplyNumberFormats.BoolValue;
            // Visibility depends on configuration only; the command can be enabled while hidden.
            Visible = NumberFormatConfiguration.Instance.ShowApplyNumberFormatsToggleButton.Value;
        }
    }
}
