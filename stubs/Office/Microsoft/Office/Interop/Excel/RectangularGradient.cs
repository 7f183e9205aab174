// Stand-in for the office host's RectangularGradient type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface RectangularGradient
    {
        ColorStops ColorStops { get; }
        double RectangleBottom { get; set; }
        double RectangleLeft { get; set; }
        double RectangleRight { get; set; }
        double RectangleTop { get; set; }
    }
}
