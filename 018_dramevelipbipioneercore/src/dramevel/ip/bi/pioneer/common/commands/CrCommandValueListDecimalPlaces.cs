using System;
using System.Linq;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// CrCommandValueListDecimalPlaces provides a selection list for "Number of decimal places" command
    /// </summary>
    [Serializable]
    public class CrCommandValueListDecimalPlaces : CrCommandValueListDataCellChangeBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Initializes this instance.
        /// Final override to prevent Security Vulnerability
        /// </summary>
        protected override void Init()
        {
            string Text = CoLanguageOptions.GetLocalizedText("cmd.NavChangeDecimalPlaces", "Set Number of Decimal Places");
            Init("dramevel.ip.bi.pioneer.excel.command.decimalPlaces", -1, Text);
        }

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CrCommandValueListDecimalPlaces" /> class.
        /// </summary>
        /// <param name="iCommandProcessor">The command processor.</param>
        public CrCommandValueListDecimalPlaces(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CrCommandValueListDecimalPlaces" /> class.
        /// </summary>
        /// <param name="iCommand">The i command.</param>
        public CrCommandValueListDecimalPlaces(CoCommandBase iCommand)
            : base(iCommand)
        {
        }
        #endregion

        /// <summary>
        /// Initializes the value list.
        /// </summary>
        protected override void InitValueList()
        {
            Values.Clear();

            CoCommandValue value;

            // The format string grows by one zero per step; the decimal point is added at i == 1,
            // so i = 0, 1, 2 give "0", "0.0", "0.00".
            var sb = new System.Text.StringBuilder("0");
            var d = 0.0M;

            // The Default entry has tag -1, which is what ChangeDataCell passes on when the user
            // picks it.
            value = new CoCommandValue( CoLanguageOptions.GetLocalizedText("cmb.dlg.numFt.default", "Default"), -1, true);
            Values.Add(value);

            // Entries run from 0 to MaxDecimalPlaces - 1; with a maximum of 4 the list offers 0 to
            // 3 decimal places.
            for (int i = 0; i < Configuration.NumberFormatConfiguration.Instance.MaxDecimalPlaces.Value; i++)
            {
                if (i == 1)
                {
                    sb.Append(".");
                    sb.Append("0");
                }
                else if (i > 0)
                {
                    sb.Append("0");
                }
                // The sample is zero formatted with the current culture, so with three places a
                // German locale shows "0,000 (3 decimal places)".
                var text = String.Format("{0} ({1} {2})",
                    d.ToString(sb.ToString(), System.Globalization.CultureInfo.CurrentCulture),
                    i,
                    CoLanguageOptions.GetLocalizedText("cmb.dlg.NumFt.decpls.txt", "decimal places"));
                value = new CoCommandValue(i.ToString(), text, i, true);
                Values.Add(value);
            }
        }

        /// <summary>
        /// Gets the data cell value.
        /// </summary>
        /// <param name="iDataCell">The data cell.</param>
        /// <returns></returns>
        protected override object GetDataCellValue(bics.dataaccess.consumer.queryview.IQvDataCell iDataCell)
        {
            if (iDataCell == null)
                return null;

            return iDataCell.getDecimalPlaces();
        }

        /// <summary>
        /// Changes the data cell.
        /// </summary>
        /// <param name="iDataCell">The data cell.</param>
        /// <param name="iValue">The value.</param>
        protected override void ChangeDataCell(bics.dataaccess.consumer.queryview.IQvDataCell iDataCell, CoCommandValue iValue)
        {
            if (iDataCell == null)
                return;
            if (iValue == null)
                return;
            // The tag is always an int here: -1 for Default or 0 to MaxDecimalPlaces - 1 from
            // InitValueList.
            iDataCell.setDecimalPlaces((int)iValue.Tag);
        }
    }
}
