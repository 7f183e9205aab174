// Stand-in for the office host's Names type: the defined names of a workbook or worksheet.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Names : System.Collections.IEnumerable
    {
        int Count { get; }
        Name Item(object Index, object IndexLocal, object RefersTo);
        Name Add(object Name, object RefersTo, object Visible, object MacroType, object ShortcutKey, object Category, object NameLocal, object RefersToLocal, object CategoryLocal, object RefersToR1C1, object RefersToR1C1Local);
    }
}
