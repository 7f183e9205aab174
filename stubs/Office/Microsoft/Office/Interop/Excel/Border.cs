// Stand-in for the office host's Border type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Border
    {
        dynamic Color { get; set; }
        dynamic ColorIndex { get; set; }
        dynamic LineStyle { get; set; }
        dynamic ThemeColor { get; set; }
        dynamic TintAndShade { get; set; }
        dynamic Weight { get; set; }
    }
}
