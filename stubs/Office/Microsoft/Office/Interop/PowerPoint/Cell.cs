// Stand-in for the office host's table Cell type: only the members the program calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Cell
    {
        object Parent { get; }
        Shape Shape { get; }
        bool Selected { get; }
        CellBorders Borders { get; }
        void Select();
    }

    public partial interface CellBorders : System.Collections.IEnumerable
    {
        LineFormat this[PpBorderType BorderType] { get; }
    }

    public partial interface LineFormat
    {
        ColorFormat BackColor { get; set; }
        ColorFormat ForeColor { get; set; }
        float Weight { get; set; }
        /// <summary>
        /// Dynamic here but MsoTriState in the host, so this stub compiles values the host's type
        /// would refuse.
        /// </summary>
        dynamic Visible { get; set; }
    }

    public partial interface FillFormat
    {
        ColorFormat BackColor { get; }
        ColorFormat ForeColor { get; }
        Microsoft.Office.Core.MsoTriState Visible { get; set; }
        void Solid();
    }

    public partial interface ColorFormat
    {
        int RGB { get; set; }
        dynamic ObjectThemeColor { get; set; }
        PpColorSchemeIndex SchemeColor { get; set; }
        float TintAndShade { get; set; }
    }
}
