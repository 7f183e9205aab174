// Stand-in for the office host's ChartObjects type: the charts embedded on a worksheet.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface ChartObjects : System.Collections.IEnumerable
    {
        int Count { get; }
        ChartObject Add(double Left, double Top, double Width, double Height);
    }
}
