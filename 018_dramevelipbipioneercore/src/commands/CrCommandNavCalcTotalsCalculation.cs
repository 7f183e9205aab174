using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Class wrapper for CrCommandCalcTotalsCalculation for a member calculation action in context of a navigation filter.
    /// In contrast to CrCommandCalcTotalsCalculation, this command type is only visible and promoted if a refresh pause
    /// is currently active, because only in this case a drastic change of the context of a navigation filter 
    /// is possible.
    /// </summary>
    [Serializable]
    public class CrCommandNavCalcTotalsCalculation : CrCommandCalcTotalsCalculation
    {
        protected override void Init()
        {
            InitTexts();
            string iText = CoLanguageOptions.GetLocalizedText("cmd.CalcTotalsCalculation", "Calculate Totals As");
            Init("dramevel.ip.bi.pioneer.core.command.NavCalcTotalsCalculation", -1, iText);
        }

        public CrCommandNavCalcTotalsCalculation(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CrCommandNavCalcTotalsCalculation(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool setVisible = false;

            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                CrQvCharacteristic crQvCharacteristic = (CrQvCharacteristic)(CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject));
                // Shown only while refresh is paused, because only then can the navigation filter
                // context change drastically; the base class decides the state in that case.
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
                // Raises a visibility change so that menus drop the entry they showed earlier.
                this.OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Visible));
            }
        }
    }
}
