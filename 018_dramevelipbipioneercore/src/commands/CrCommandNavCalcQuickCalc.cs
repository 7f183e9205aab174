using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Class wrapper for CrCommandCalcQuickCalc for a member calculation action in context of a navigation filter.
    /// In contrast to CrCommandCalcQuickCalc, this command type is only visible and promoted if a refresh pause
    /// is currently active, because only in this case a drastic change of the context of a navigation filter 
    /// is possible.
    /// </summary>
    [Serializable]
    public class CrCommandNavCalcQuickCalc : CrCommandCalcQuickCalc
    {
        protected override void Init()
        {
            InitTexts();
            string iText = CoLanguageOptions.GetLocalizedText("cmd.CalcQuickCalc", "Add Calculation");
            Init("dramevel.ip.bi.pioneer.core.command.NavCalcQuickCalc", -1, iText);
        }

        public CrCommandNavCalcQuickCalc(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CrCommandNavCalcQuickCalc(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool setVisible = false;

            // This variant additionally requires at least two views in the context.
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null && iCommandContext.Views.Count >= 2)
            {
                CrQvCharacteristic crQvCharacteristic = (CrQvCharacteristic)(CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject));
                // Offered only while refresh is paused on the characteristic's model application;
                // in every other case it is hidden and disabled.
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
                // Listeners are notified explicitly when hidden; the base update that runs in the
                // visible case takes care of its own state.
                this.OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Visible));
            }
        }
    }
}
