// Stand-in for the office host's XlSaveConflictResolution enum: how a save resolves conflicts of a shared workbook.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveConflictResolution
    {
        xlLocalSessionChanges = 2,
    }
}
