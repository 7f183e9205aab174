// Stand-in for the office host's Workbook type: the members the add-in's spreadsheet wraps call.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Workbook
    {
        Windows Windows { get; }
        Names Names { get; }
        Styles Styles { get; }
        Sheets Charts { get; }
        string CodeName { get; }
        bool HasVBProject { get; }
        object BuiltinDocumentProperties { get; }
        void Activate();
        /// <summary>
        /// Unlike the host, Close and SaveAs here make every argument required.
        /// </summary>
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
        void Save();
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local);
        void SaveCopyAs(object Filename);
    }
}
