// Stand-in for the office host's Axes type: the axes of a chart.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Axes : System.Collections.IEnumerable
    {
        int Count { get; }
        Axis Item(XlAxisType Type, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary);
    }
}
