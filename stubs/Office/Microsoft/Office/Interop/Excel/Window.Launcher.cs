// Stand-in for the office host's spreadsheet Window type: the members the launcher calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Window
    {
        Application Application { get; }
    }
}
