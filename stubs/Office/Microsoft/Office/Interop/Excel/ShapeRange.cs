// Stand-in for the office host's spreadsheet ShapeRange type: some shapes of a worksheet.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface ShapeRange : System.Collections.IEnumerable
    {
        int Count { get; }
        void Delete();
    }
}
