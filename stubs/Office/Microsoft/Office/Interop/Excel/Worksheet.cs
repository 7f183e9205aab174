// Stand-in for the office host's Worksheet type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Worksheet
    {
        string Name { get; set; }
        object Parent { get; }
        XlSheetVisibility Visible { get; set; }
        CustomProperties CustomProperties { get; }
        bool ProtectContents { get; }
    }
}
