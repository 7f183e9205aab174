// Stand-in for the office host's AutoFilter type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface AutoFilter
    {
        Range Range { get; }
        Filters Filters { get; }
        void ShowAllData();
    }
}
