using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    /// Command that adds the selected member to the filter, opening the member selector first when
    /// nothing is chosen yet.
    /// </summary>
    [Serializable]
    public class CnCommandNavAddToFilter : CrCommandNavAddToFilter
    {
        #region Command Members

        /// <summary>
        /// Local initialization
        /// </summary>
        protected override void Init()
        {
            string lLocalizedText = CoLanguageOptions.GetLocalizedText("cmd.NavAddToFilter", "Add to Filter (By Member)");

            Init("dramevel.ip.bi.pioneer.controls.command.NavAddToFilter", 127, lLocalizedText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // The hidden axis routes the base add-to-filter logic to the filter rather than to
            // rows or columns.
            this.pAxis = CrCommandNavAdd.Axis.Filter;
        }

        public CnCommandNavAddToFilter(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>Result if the execute was successful.</returns>
        protected override bool ExecuteCommand()
        {
            if (CommandContext == null)
            {
                return false;
            }
            if (CommandContext.FirstView == null)
            {
                return false;
            }
            // With more than one selected view, no selector is shown and the base command runs
            // directly.
            if (CommandContext.Views.Count > 1)
            {
                // There could be multiple views if there is a Boo column & member selected in the same pivot table range.
                // For example, if Boo column is selected at end, NavAddToFilter command is executed, and then wSelCharacteristicMembers property is called.
                // In this case, two different views would be selected.
                // To handle this, we will just execute NavAddToFilter and show nothing...just stop here
                return base.ExecuteCommand();
            }

            CrQvCharacteristicMember lAxisMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(CommandContext.FirstView.ModelObject);
            CrQvCharacteristic lFilter = CrTypes.Instance.TryGetCrQvCharacteristic(CommandContext.FirstView.ModelObject);
            // A selected member, or a characteristic that already has a filter, needs no selector,
            // so the base command runs at once.
            if ((lAxisMember != null) || (CrCharacteristic.IsCharacteristicFiltered(lFilter.Characteristic)))
            {
                return base.ExecuteCommand();
            }

            // The selector runs as an inner, forced clone so it executes even when its own visible
            // state would not allow it.
            CoCommandBase lCommand = CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showSelector", CommandContext);
            lCommand.IsInnerCommand = true;
            lCommand.IsForcingExecution = true;

            // Execute Show selector command	
            CommandProcessor.DoExecuteCommand(lCommand);
            // No need to continue if user cancel selector dialog or error occurs	
            if (lCommand.ExecutionResult == false)
            {
                // A cancelled or failed selector stops the command, so no filter is added.
                return false;
            }
            return base.ExecuteCommand();
        }

        #endregion Command Members 
    }
}
