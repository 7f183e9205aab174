// Stand-in for the office host's presentation Table type: only the members the program calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Table
    {
        dynamic Parent { get; }
        Columns Columns { get; }
        Rows Rows { get; }
        bool FirstCol { get; set; }
        bool FirstRow { get; set; }
        bool LastCol { get; set; }
        bool LastRow { get; set; }
        TableStyle Style { get; }
        Cell Cell(int Row, int Column);
        void ApplyStyle(string StyleID, bool SaveFormatting);
    }

    public partial interface Columns : System.Collections.IEnumerable
    {
        int Count { get; }
        Column this[int Index] { get; }
        /// <summary>
        /// Here BeforeColumn and BeforeRow below must be given, while the interop library makes
        /// both optional and adds at the end when they are left out.
        /// </summary>
        Column Add(int BeforeColumn);
    }

    public partial interface Column
    {
        float Width { get; set; }
        void Delete();
    }

    public partial interface Rows : System.Collections.IEnumerable
    {
        int Count { get; }
        Row this[int Index] { get; }
        Row Add(int BeforeRow);
    }

    public partial interface Row
    {
        float Height { get; set; }
        void Delete();
    }
}
