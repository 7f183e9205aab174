// Stand-in for the office host's CustomProperties type: the members the add-in's spreadsheet wraps call.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface CustomProperties
    {
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        CustomProperty this[object Index] { get; }
    }
}
