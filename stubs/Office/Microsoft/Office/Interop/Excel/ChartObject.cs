// Stand-in for the office host's ChartObject type: a chart embedded on a worksheet.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface ChartObject
    {
        Chart Chart { get; }
        string Name { get; set; }
        object Copy();
        object Delete();
    }
}
