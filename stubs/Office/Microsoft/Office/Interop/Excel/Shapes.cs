// Stand-in for the office host's spreadsheet Shapes type: the shapes of a worksheet.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Shapes : System.Collections.IEnumerable
    {
        int Count { get; }
        Shape Item(object Index);
        Shape AddPicture(string Filename, object LinkToFile, object SaveWithDocument, float Left, float Top, float Width, float Height);
        ShapeRange Range(object Index);
    }
}
