using Excel = Microsoft.Office.Interop.Excel;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    public partial class PaPptChartWrap : IPaPptChart
    {
    }
}
