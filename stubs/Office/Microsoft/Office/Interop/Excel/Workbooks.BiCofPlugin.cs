// Stand-in for the office host's Workbooks type: the members the add-in's spreadsheet wraps call.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Workbooks
    {
        int Count { get; }
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        Workbook this[object Index] { get; }
        void Close();
        Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad);
    }
}
