/*
 * Sets the scaling factor of the selected data cells from a list holding Default plus one power of
 * ten per configured step; the base class handles selection, the check mark and undo.
 */
using System;


using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core;

namespace dramevel.ip.bi.pioneer.common.commands
{
    [Serializable()]
    public class CrCommandValueListScalingFactor : CrCommandValueListDataCellChangeBase
    {
        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.NavChangeScalingFactor", "Set Scaling Factor");
            base.Init("dramevel.ip.bi.pioneer.excel.command.scalingFactor", -1, text);
        }

        public CrCommandValueListScalingFactor(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

        public CrCommandValueListScalingFactor(CoCommandBase iCommand) : base(iCommand) { }

        protected override void InitValueList()
        {
            Values.Clear();

            CoCommandValue tempValue = null;

            // Default

            string defaultStr = CoLanguageOptions.GetLocalizedText("cmb.dlg.numFt.default", "Default");
            // The Default entry is always first.
            tempValue = new CoCommandValue(defaultStr, -1, true);
            Values.Add(tempValue);

            long currNumber = 1;

            // Each pass labels the entry with the current power of ten ("N0" adds culture-specific
            // group separators) and then multiplies by ten. So i=0 is labelled 1, i=1 is 10 and
            // i=3 is 1,000, with i passed alongside each label.
            for (int i = 0, iMax = NumberFormatConfiguration.Instance.MaxScalingFactor.Value; i < iMax; i++)
            {
                string tempStr = currNumber.ToString("N0");
                currNumber = currNumber * 10;

                tempValue = new CoCommandValue(Convert.ToString(i), tempStr, i, true);

                Values.Add(tempValue);
            }
        }

        protected override object GetDataCellValue(IQvDataCell iDataCell)
        {
            if (iDataCell == null)
            {
                return null;
            }
            // The base class compares this value with each entry's Tag to decide which entry is
            // checked.
            return iDataCell.getScalingFactor();
        }

        protected override void ChangeDataCell(IQvDataCell iDataCell, CoCommandValue iValue)
        {
            if (iDataCell == null)
            {
                return;
            }
            if (iValue == null)
            {
                return;
            }
            // The Tag is cast to int and written as the cell's scaling factor; a non-int Tag makes
            // the cast throw.
            iDataCell.setScalingFactor((int)iValue.Tag);
        }
    }
}
