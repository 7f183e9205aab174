// Stand-in for the office host's TickLabels type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface TickLabels
    {
        dynamic Alignment { get; set; }
        dynamic AutoScaleFont { get; set; }
        bool MultiLevel { get; set; }
        string NumberFormat { get; set; }
        bool NumberFormatLinked { get; set; }
        int Offset { get; set; }
        XlTickLabelOrientation Orientation { get; set; }
        int ReadingOrder { get; set; }
    }

    public enum XlTickLabelOrientation
    {
    }
}
