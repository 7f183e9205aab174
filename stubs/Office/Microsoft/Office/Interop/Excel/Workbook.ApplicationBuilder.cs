// Stand-in for the office host's Workbook type: the members the application builder calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Workbook
    {
        string Name { get; }
        string FullName { get; }
        bool ReadOnly { get; }
        XlFileFormat FileFormat { get; }
        void ChangeFileAccess(XlFileAccess mode, object writePassword, object notify);
    }
}
