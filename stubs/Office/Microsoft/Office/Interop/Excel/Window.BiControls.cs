// Stand-in for the office host's spreadsheet Window type: the members the controls call.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Window
    {
        object Activate();
    }
}
