// Stand-in for the office host's XlSheetVisibility enum: the sheet visibilities.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetVisibility
    {
        xlSheetVisible = -1,
        xlSheetHidden = 0,
        xlSheetVeryHidden = 2,
    }
}
