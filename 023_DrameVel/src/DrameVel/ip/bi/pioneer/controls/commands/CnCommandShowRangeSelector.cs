/*
 * Selector command that opens the selector in range mode; CnCommandNavAddToFilterByRange runs it
 * by its command name before adding to a filter. It stays enabled only when the inherited checks
 * pass and a selector context provider supports intervals or ranges.
 */
using System;

using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.selector.context;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandShowRangeSelector : CnCommandShowSelector
    {
        protected override void Init()
        {
            string txt = CoLanguageOptions.GetLocalizedText("cmd.FilterByRange", "Filter By Range...");
            // The localized menu text is also used as the undo text.
            SetUndoText(txt);

            Init("dramevel.ip.bi.pioneer.controls.command.showRangeSelector", -1, txt);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            Visible = true;
            IsChanging = true;
            Enabled = false;
            IsUndoable = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;

            // Inherited flag; setting it is what makes this selector command the range variant.
            mOpenWithRangeSelector = true;

        }

        public CnCommandShowRangeSelector(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor){
        }

        public CnCommandShowRangeSelector(CoCommandBase iCommand) : base(iCommand) { }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            base.UpdateVisibleState(iCommandContext);

            if (!Enabled)
                return;

            // A missing CrTypes instance also yields a null provider here, which disables the
            // command.
            var provider = CrTypes.Instance?.TryGetSelectorContextProvider(iCommandContext.FirstView.ModelObject, CommandProcessor);
            if (provider == null)
            {
                Enabled = false;
                return;
            }

            if (!provider.SelectionCapabilities.supportsInterval() && !provider.SelectionCapabilities.supportsRange())
            {
                this.Enabled = false;
                return;
            }
        }
    }
}
