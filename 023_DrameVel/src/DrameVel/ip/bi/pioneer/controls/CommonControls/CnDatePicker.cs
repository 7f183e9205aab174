/*
 * A calendar control based on Syncfusion's MonthCalendarAdv; its empty constructor leaves every
 * setting at the base defaults.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.core;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnDatePicker : Syncfusion.Windows.Forms.Tools.MonthCalendarAdv
    {
        public CnDatePicker()
        {
                 
        }
    }
}
