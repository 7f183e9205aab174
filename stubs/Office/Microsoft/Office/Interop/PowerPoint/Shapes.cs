// Stand-in for the office host's Shapes type: the shapes of a slide.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Shapes : System.Collections.IEnumerable
    {
        int Count { get; }
        Microsoft.Office.Core.MsoTriState HasTitle { get; }
        Shape Title { get; }
        Shape this[object Index] { get; }
        /// <summary>
        /// Here Type takes any object, while the interop library types it as a chart-type enum and
        /// makes it optional.
        /// </summary>
        Shape AddChart(object Type, float Left, float Top, float Width, float Height);
        Shape AddShape(Microsoft.Office.Core.MsoAutoShapeType Type, float Left, float Top, float Width, float Height);
        Shape AddTable(int NumRows, int NumColumns, float Left, float Top, float Width, float Height);
        Shape AddTextbox(Microsoft.Office.Core.MsoTextOrientation Orientation, float Left, float Top, float Width, float Height);
        ShapeRange Paste();
        ShapeRange PasteSpecial(PpPasteDataType DataType, Microsoft.Office.Core.MsoTriState DisplayAsIcon, string IconFileName, int IconIndex, string IconLabel, Microsoft.Office.Core.MsoTriState Link);
        ShapeRange Range(object Index);
        void SelectAll();
    }
}
