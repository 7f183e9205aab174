// Stand-in for the office host's Interior type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Interior
    {
        dynamic Color { get; set; }
        dynamic ColorIndex { get; set; }
        dynamic Gradient { get; }
        dynamic InvertIfNegative { get; set; }
        dynamic Pattern { get; set; }
        dynamic PatternColor { get; set; }
        dynamic PatternColorIndex { get; set; }
        dynamic PatternThemeColor { get; set; }
        dynamic PatternTintAndShade { get; set; }
        dynamic ThemeColor { get; set; }
        dynamic TintAndShade { get; set; }
    }
}
