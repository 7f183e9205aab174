using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Class wrapper for CrCommandCalcListCalcNewMember for a member calculation action in context of a navigation filter.
    /// In contrast to CrCommandCalcListCalcNewMember, this command type is only visible and promoted if a refresh pause
    /// is currently active, because only in this case a drastic change of the context of a navigation filter 
    /// is possible.
    /// </summary>
    [Serializable]
    public class CrCommandNavCalcListCalcNewMember : CrCommandCalcListCalcNewMember
    {
        protected override void Init()
        {
            InitTexts();
            string iText = CoLanguageOptions.GetLocalizedText("cmd.CalcListCalcNewMember", "Add Dynamic Calculation");
            Init("dramevel.ip.bi.pioneer.core.command.NavCalcListCalcNewMember", -1, iText);
        }

        public CrCommandNavCalcListCalcNewMember(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CrCommandNavCalcListCalcNewMember(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool setVisible = false;

            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                CrQvCharacteristic crQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);
                // Refresh must be paused before the base command's rules apply; otherwise the
                // entry is hidden and disabled.
                if (crQvCharacteristic != null && crQvCharacteristic.DataProvider.ModelApplication.IsRefreshPaused)
                {
                    base.UpdateVisibleState(iCommandContext);
                    setVisible = true;
                }
            }

            if (!setVisible)
            {
                Visible = false;
                Enabled = false;
                this.VisibleInContextMenu = false;
                // Explicit notification keeps UI bindings in line with the hidden state.
                this.OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Visible));
            }
        }
    }
}
