using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.utils;

namespace BiExcelBase.commands
{
    /// <summary>
    /// Used for repeatText-option
    /// </summary>
    [Serializable]
    public class EaCommandRepeatMembers : CrCommandMultiPropertyChange
    {
        /// <summary>
        /// Creates a new instance of the EaCommandRepeatMembers class
        /// </summary>
        /// <param name="iCommandProcessor">The command processor to be used</param>
        public EaCommandRepeatMembers(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        { }

        /// <summary>
        /// Initialize with standard values
        /// </summary>
        protected override void Init()
        {
            string caption = CoLanguageOptions.GetLocalizedText("chk.RepeatHeaderText", "Repeat Members");
            Init("dramevel.ip.bi.pioneer.excel.command.repeatMembers", -1, caption);
        }

        /// <summary>
        /// Initializes this instance with several values (w/o assigning himself as model)
        /// </summary>
        /// <param name="iName">Name of the command</param>
        /// <param name="iIconId">Id of the icon to be used</param>
        /// <param name="iText">Text to be used for casual command display</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = true;
            Visible = true;
            VisibleInContextMenu = false;
            IsSyncComments = true;
            this.IsTransferringPlanValues = true; 
        }

        /// <summary>
        /// The Execute method command
        /// </summary>
        /// <returns> True in case of successful execution</returns>
        protected override bool ExecuteCommand()
        {
            // The command needs a first view that is not empty; otherwise nothing changes.
            if (CommandContext == null || CommandContext.Views.Count == 0 || CommandContext.FirstView == null 
                || CommandContext.FirstView.ModelObject is EaEmpty)
            {
                return false;
            }

            var gridModelItem = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
            if (gridModelItem == null)
            {
                return false;
            }

            // The target and source lists are rebuilt on each run, so the base change applies only
            // to this grid and its dependents.
            mTargetModels = new List<ICoModel>();
            mSourceProperties = new List<CoPropertyBase>();
            mTargetModels.Add(gridModelItem);

            // Clone property
            var coPropertyNew = (CoPropertyBool)gridModelItem.DisplayRepeatedTexts.Clone();
            // When syncing with a master, the current value is copied rather than flipped. The
            // flag is consumed here, so the next run flips again.
            if (SyncWithMaster)
            {
                coPropertyNew.BoolValue = gridModelItem.DisplayRepeatedTexts.BoolValue;
                SyncWithMaster = false;
            }
            else
            {
                // Flip the header
                coPropertyNew.BoolValue = !gridModelItem.DisplayRepeatedTexts.BoolValue;
            }
            mSourceProperties.Add(coPropertyNew);

            // Sync in case of master
            if (gridModelItem.IsMaster)
            {
                // Dependents of a master grid receive the same repeat-members value.
                foreach (EaItemGrid item in gridModelItem.GridContainer.Dependents)
                {
                    mTargetModels.Add(item);
                }
            }

            var toReturn = base.ExecuteCommand();
            // The toggle state is read after the base change, so it reflects the value that was
            // actually applied.
            ToggleState = gridModelItem.DisplayRepeatedTexts.BoolValue;
            
            return toReturn;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null || iCommandContext.Views.Count == 0 || iCommandContext.FirstView == null 
                || iCommandContext.FirstView.ModelObject is CrEmpty)
            {
                ToggleState = false;
                Enabled = false;
                return;
            }

            var crModel = CrTypes.Instance.TryGetModelItemGrid(iCommandContext.FirstView.ModelObject);
            if (crModel == null)
            {
                ToggleState = false;
                Enabled = false;
                return;

            }
            //switch on anyway in edit selection mode
            Enabled = true;

            ToggleState = crModel.DisplayRepeatedTexts.BoolValue;
            // Dependent grids follow their master, so the option is shown but cannot be changed
            // there.
            if (crModel.IsDependent)
            {
                Enabled = false;
            }
        }
    }
}
