// Stand-in for the office host's ColorStop type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface ColorStop
    {
        dynamic Color { get; set; }
        double Position { get; set; }
        int ThemeColor { get; set; }
        dynamic TintAndShade { get; set; }
    }
}
