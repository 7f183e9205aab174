// Stand-in for the office host's Workbook type: the members the add-in's spreadsheet part calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Workbook
    {
        bool Final { get; set; }
    }
}
