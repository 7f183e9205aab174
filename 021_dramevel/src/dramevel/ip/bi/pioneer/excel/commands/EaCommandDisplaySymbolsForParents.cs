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
    /// Display Symbols for Parents
    /// </summary>
    [Serializable()]
    public class EaCommandDisplaySymbolsForParents : CrCommandMultiPropertyChange
    {
        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="EaCommandDisplaySymbolsForParents"/> class
        /// </summary>
        /// <param name="iCommandProcessor">Command processor instance</param>
        public EaCommandDisplaySymbolsForParents(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
        #endregion

        #region Init
        /// <summary>
        /// Initializes command
        /// </summary>
        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("chk.HierarchyDisplayType", "Display Symbols for Parent Members");
            Init("dramevel.ip.bi.pioneer.excel.command.displaySymbolsForParents", -1, text);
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
            get { return CoLanguageOptions.GetLocalizedText("chk.HierarchyDisplayType", "Display Symbols for Parent Members"); }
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
            var cloned = (CoPropertyBool)grid.HierarchyDisplayType.Clone();
            // Sync mode copies the grid's current value instead of flipping it, then clears the
            // flag so the next run toggles again.
            if (SyncWithMaster)
            {
                cloned.BoolValue = grid.HierarchyDisplayType.BoolValue;
                SyncWithMaster = false;
            }
            else
            {
                // Normal run: the cloned property holds the inverted value, e.g. true becomes
                // false.
                cloned.BoolValue = !grid.HierarchyDisplayType.BoolValue;
            }
            mSourceProperties.Add(cloned);

            //If model is master also add dependent models
            if(grid.IsMaster == true)
                foreach (EaItemGrid dependentModel in grid.GridContainer.Dependents)
                {
                    mTargetModels.Add(dependentModel);
                }

            // The base class applies the source properties to every target model; the toggle is
            // read back from the grid afterwards so it matches the applied value.
            var result = base.ExecuteCommand();
            ToggleState = grid.HierarchyDisplayType.BoolValue;

            return result;
        }

        /// <summary>
        /// Updates command visibility
        /// </summary>
        /// <param name="iCommandContext">Command context</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // No usable view or an empty model object disables the command and clears the toggle.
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
            ToggleState = grid.HierarchyDisplayType.BoolValue;

            // Dependent tables take this setting from their master, so the command is disabled on
            // them while still showing their value.
            if (grid.IsDependent == true)
            {
                Enabled = false;
            }
        }
    }
}
