// Stand-in for the office host's spreadsheet Font type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Font
    {
        dynamic Background { get; set; }
        dynamic Bold { get; set; }
        dynamic Color { get; set; }
        dynamic ColorIndex { get; set; }
        dynamic FontStyle { get; set; }
        dynamic Italic { get; set; }
        dynamic Name { get; set; }
        dynamic OutlineFont { get; set; }
        dynamic Shadow { get; set; }
        dynamic Size { get; set; }
        dynamic Strikethrough { get; set; }
        dynamic Subscript { get; set; }
        dynamic Superscript { get; set; }
        dynamic ThemeColor { get; set; }
        dynamic ThemeFont { get; set; }
        dynamic TintAndShade { get; set; }
        dynamic Underline { get; set; }
    }
}
