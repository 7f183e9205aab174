/*
 * Add-to-filter command that, for a single selected characteristic with no filter yet, first runs
 * the range selector command. It adds to the filter only if that inner command succeeds. Several
 * selected views, or a selected member, go straight to the inherited add. The command stays
 * enabled only when a selector context provider exists that supports intervals or ranges.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandNavAddToFilterByRange : CrCommandNavAddToFilter
    {
        protected override void Init()
        {
            string txt = CoLanguageOptions.GetLocalizedText("cmd.NavAddToFilterByRange", "Add to Filter (By Range)");

            Init("dramevel.ip.bi.pioneer.controls.command.NavAddToFilterByRange", -1, txt);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Targets the filter axis, so added values go to the filter rather than rows or
            // columns.
            this.pAxis = dramevel.ip.bi.pioneer.core.commands.CrCommandNavAdd.Axis.Filter;
        }

        public CnCommandNavAddToFilterByRange(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        protected override bool ExecuteCommand()
        {
            // Without a context or a first view there is nothing to add, so the command fails.
            if (this.CommandContext == null)
                return false;

            if (CommandContext.FirstView == null)
                return false;

            // With more than one view, the range selector is skipped and the inherited add runs
            // directly.
            if (CommandContext.Views.Count > 1)
                return base.ExecuteCommand();

            CrQvCharacteristicMember qvCharMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(CommandContext.FirstView.ModelObject);
            CrQvCharacteristic qvChar = CrTypes.Instance.TryGetCrQvCharacteristic(CommandContext.FirstView.ModelObject);

            // The range selector runs only when no member is selected and the characteristic is
            // not yet filtered.
            if (qvCharMember == null && !CrCharacteristic.IsCharacteristicFiltered(qvChar.Characteristic))
            {
                // The clone is marked inner and forced so it runs as part of this command. If its
                // ExecutionResult is false, nothing is added.
                CoCommandBase cmd = this.CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showRangeSelector",
                                CommandContext);
                cmd.IsInnerCommand = true;
                cmd.IsForcingExecution = true;

                this.CommandProcessor.DoExecuteCommand(cmd);

                if (!cmd.ExecutionResult)
                {
                    return false;
                }
            }

            return base.ExecuteCommand();
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            base.UpdateVisibleState(iCommandContext);

            if (!Enabled)
                return;

            var provider = CrTypes.Instance?.TryGetSelectorContextProvider(iCommandContext.FirstView.ModelObject, CommandProcessor);
            if (provider == null)
            {
                Enabled = false;
                return;
            }

            // A provider that supports neither intervals nor ranges disables the command.
            if (!provider.SelectionCapabilities.supportsInterval() && !provider.SelectionCapabilities.supportsRange())
            {
                this.Enabled = false;
                return;
            }
        }
    }
}
