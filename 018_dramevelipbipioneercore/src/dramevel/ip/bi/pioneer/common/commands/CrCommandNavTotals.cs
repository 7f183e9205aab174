/*
 * Offers a Totals command that reuses the inherited suppress-totals value-list behaviour under its
 * own command name and localized label. It is shown only while refresh is paused in the model
 * application reached from the first view's characteristic. In every other case, including a
 * missing context, view or model object, the command is hidden, disabled and kept out of the
 * context menu, and a Visible change notification is raised.
 */
using System;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
    [Serializable]
    public class CrCommandNavTotals : CrCommandValueListSuppressTotals
    {
        #region init

        protected override void Init()
        {
            String text = CoLanguageOptions.GetLocalizedText("cmd.CrSuppressTotals", "Totals", "");
            Init("dramevel.ip.bi.pioneer.core.command.NavTotals", -1, text);
        }

        #endregion

        #region ctors

        public CrCommandNavTotals(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
        public CrCommandNavTotals(CoCommandBase iCommand) : base(iCommand) { }
        #endregion

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool isVisible = false;
            if(iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                var qv = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);
                // The base class decides the state only in the paused case; otherwise isVisible
                // stays false and the block below overrides everything.
                if(qv != null && qv.DataProvider.ModelApplication.IsRefreshPaused)
                {
                    base.UpdateVisibleState(iCommandContext);
                    isVisible = true;
                }
            }
            if(!isVisible)
            {
                Visible = false;
                Enabled = false;
                VisibleInContextMenu = false;
                OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Visible));
            }
        }
    }
}
