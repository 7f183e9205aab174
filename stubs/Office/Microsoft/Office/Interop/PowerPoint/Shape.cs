// Stand-in for the office host's presentation Shape type: only the members the program calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Shape
    {
        int Id { get; }
        string Name { get; set; }
        dynamic Parent { get; }
        Shape ParentGroup { get; }
        GroupShapes GroupItems { get; }
        float Left { get; set; }
        float Top { get; set; }
        float Width { get; set; }
        float Height { get; set; }
        Microsoft.Office.Core.MsoTriState Visible { get; set; }
        Microsoft.Office.Core.MsoTriState HasChart { get; }
        Microsoft.Office.Core.MsoTriState HasTable { get; }
        Chart Chart { get; }
        Table Table { get; }
        TextFrame TextFrame { get; }
        FillFormat Fill { get; }
        OLEFormat OLEFormat { get; }
        CustomerData CustomerData { get; }
        Microsoft.Office.Core.MsoShapeStyleIndex ShapeStyle { get; set; }
        void Apply();
        void Copy();
        void Cut();
        void Delete();
        void PickUp();
        /// <summary>
        /// Here Replace must be given, while in the interop library it is optional and defaults to
        /// true, which replaces the current selection.
        /// </summary>
        void Select(Microsoft.Office.Core.MsoTriState Replace);
        void ZOrder(Microsoft.Office.Core.MsoZOrderCmd ZOrderCmd);
    }

    public partial interface OLEFormat
    {
        dynamic Object { get; }
        void DoVerb(object Index);
    }

    public partial interface CustomerData
    {
        int Count { get; }
        object _Index(int Index);
        Microsoft.Office.Core.CustomXMLPart Add();
        void Delete(string Id);
    }
}
