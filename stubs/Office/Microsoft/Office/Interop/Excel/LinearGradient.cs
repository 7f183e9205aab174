// Stand-in for the office host's LinearGradient type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface LinearGradient
    {
        ColorStops ColorStops { get; }
        double Degree { get; set; }
    }
}
