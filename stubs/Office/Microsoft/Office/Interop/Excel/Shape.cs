// Stand-in for the office host's spreadsheet Shape type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Shape
    {
        string Name { get; set; }
        float Left { get; set; }
        float Top { get; set; }
        float Width { get; set; }
        float Height { get; set; }
        Microsoft.Office.Core.MsoTriState Visible { get; set; }
        string OnAction { get; set; }
        XlPlacement Placement { get; set; }
        TextFrame TextFrame { get; }
        dynamic TextFrame2 { get; }
        void Delete();
    }

    public partial interface TextFrame
    {
        bool AutoSize { get; set; }
        Characters Characters(object Start, object Length);
    }
}
