using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.logging;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.items;



namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// This is the command for toggling the ScalingFactor property inside cells: 
    /// true: shows the ScalingFactor in grid cells where scaling is not 0 Example "1000s Sales" is displayed as "Sales"
    /// false: doesn't show the ScalingFactor in grid cells where scaling is not 0 Example "1000s Sales" is displayed as "1000s Sales"
    /// </summary>
    [Serializable]
    public class PaCommandToggleScalingInHeader : CrCommandMultiPropertyChange
    {
        #region *** Constructors ***
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public PaCommandToggleScalingInHeader(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }
        #endregion ************ Constructor ************

        #region *** Command Special Functions ***
        /// <summary>
        /// Inits the command object.
        /// </summary>
        protected override void Init()
        {
            // The same localization key and fallback are used in UndoRedoDisplayText and
            // UpdateVisibleState, so all three must stay in sync.
            string text = CoLanguageOptions.GetLocalizedText("cmd.ScalingFactor", "Show Scaling Factors");
            this.Init("dramevel.ip.bi.pioneer.core.command.toggleScalingInHeader", -1, text);
        }

        /// <summary>
        /// initializes the command with the passed parameters
        /// </summary>
        /// <param name="iName">the name of the command</param>
        /// <param name="iIconId">the icon id of the command</param>
        /// <param name="iText">the ctx menu text of the command</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            // These flags are set after base.Init so that they override whatever the base sets.
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = true;
            this.Visible = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
        }

        /// <summary>
        /// the name of the command shown in the undo/redo button
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.ScalingFactor", "Show Scaling Factors");
            }
        }

        /// <summary>
        /// Executes the specific command, should be overwritten for specific commands
        /// </summary>
        /// <returns>flag if command was executed successfully</returns>
        protected override bool ExecuteCommand()
        {
            bool ret = false;

            // The command acts only on exactly one selected view. Any other selection returns
            // false without changing anything.
            if (this.CommandContext != null && this.CommandContext.FirstView != null && this.CommandContext.Views.Count == 1)
            {
                // we need to get the selected entry! - the command is executed on the selected entry
                ICrModelItem modelItem = GetModelItem(base.CommandContext.FirstView);
                if (modelItem is CrModelItemGrid)
                {
                    CrModelItemGrid grid = (CrModelItemGrid)modelItem;

                    // New lists are built on each run, so state from an earlier execution is never
                    // reused.
                    mTargetModels = new List<ICoModel>();
                    mSourceProperties = new List<CoPropertyBase>();

                    //Toggle the DisplayScalingUnitsInHeader
                    mTargetModels.Add(grid);
                    // The current property is cloned and its flag inverted. The base command
                    // applies the clone to the grid, which keeps undo possible. The grid's own
                    // property is not touched here.
                    CoPropertyBool newValue = (CoPropertyBool)grid.DisplayScalingUnitsInHeader.Clone();
                    newValue.BoolValue = !grid.DisplayScalingUnitsInHeader.BoolValue;
                    mSourceProperties.Add(newValue);

                    // set redisplay required bit
                    ((PaDpItemBase)modelItem).RedisplayRequired = true;

                    //execute core command
                    ret = base.ExecuteCommand();
                }
            }

            return ret;
        }

        /// <summary>
        /// Check to see if the command is supported for the selected CoSelectables
        /// </summary>
        /// <param name="iView">the selected view to check for support</param>
        /// <returns>flag for support</returns>
        private bool SupportedContext(ICoSelectable iView)
        {
            if (iView == null)
                return false;

            // Only cell entries and shape entries whose item is a chart are supported.
            // ExecuteCommand itself does not make this check.
            if (iView is PaCellContextEntry)
                return true;
            else if (iView is PaShapeContextEntry && ((iView as PaShapeContextEntry).ItemBase is PaDpChartItem))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Gets the model item for the given selectable
        /// </summary>
        /// <param name="iView">the selected view to check for support</param>
        /// <returns>ICrModelItem object</returns>
        private ICrModelItem GetModelItem(ICoSelectable iView)
        {
            ICrModelItem item = null;

            if (iView == null)
                return null;

            // special treatment for shape context entries
            if (iView is PaShapeContextEntry)
                item = CrTypes.Instance.TryGetModelItem(((PaShapeContextEntry)iView).ItemBase);
            else
                item = CrTypes.Instance.TryGetModelItem(iView.ModelObject);

            return item;
        }

        /// <summary>
        /// Check to see if the command is visible for the selected CoSelectables
        /// </summary>
        /// <param name="iCommandContext">The context of the command</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool isEnabled = false;
            string text = CoLanguageOptions.GetLocalizedText("cmd.ScalingFactor", "Show Scaling Factors");
            int iconId = -1;
            bool toggle = false;
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.Views.Count == 1 && SupportedContext(iCommandContext.FirstView))
            {
                // we need to get the selected entry! - the command is executed on the selected entry
                ICrModelItem item = GetModelItem(iCommandContext.FirstView);

                if (item is CrModelItemGrid)
                {
                    CrModelItemGrid grid = (CrModelItemGrid)item;

                    // When scaling is shown, the icon is set to 100 and the button is shown as
                    // pressed. Otherwise the icon stays -1 and the button is not pressed.
                    if (grid.DisplayScalingUnitsInHeader.BoolValue)
                    {
                        iconId = 100;
                        toggle = true;
                    }

                    // The command is enabled only once the grid's query view is ready.
                    if (grid.DataProvider.IsQueryViewReady())
                        isEnabled = true;
                }
            }
            this.Enabled = isEnabled;
            // The command never appears in the context menu, whatever the selection.
            this.VisibleInContextMenu = false;
            this.Text = text;
            this.IconId = iconId;
            this.ToggleState = toggle;
        }

        /// <summary>
        /// Clones the specific command.
        /// </summary>
        /// <param name="iCommandContext">The context of the command, only used for commands that need to clone custom commands: this one</param>
        /// <returns>The cloned command</returns>
        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            return base.Clone(iCommandContext);
        }
        #endregion ************ Command Special Functions ************
    }
}
