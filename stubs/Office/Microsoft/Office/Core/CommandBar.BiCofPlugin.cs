// Stand-in for the office library's CommandBar and CommandBarControl types: the members the add-in's wraps call.
namespace Microsoft.Office.Core
{
    public partial interface CommandBar
    {
        string Name { get; set; }
        int Index { get; }
        bool Enabled { get; set; }
        bool Visible { get; set; }
        int RowIndex { get; set; }
        int Width { get; set; }
        MsoBarPosition Position { get; set; }
        CommandBarControls Controls { get; }
        void Delete();
        void Reset();
        void ShowPopup(object x, object y);
    }

    public partial interface CommandBarControl
    {
        MsoControlType Type { get; }
        int Id { get; }
        int Index { get; }
        string Caption { get; set; }
        string Tag { get; set; }
        string TooltipText { get; set; }
        bool BeginGroup { get; set; }
        bool Visible { get; set; }
        int Left { get; }
        int Top { get; }
        int Width { get; set; }
        int Height { get; set; }
        CommandBar Parent { get; }
        void Delete(object Temporary = null);
        CommandBarControl Move(object Bar, object Before);
    }

    /// <summary>
    /// This stub enum defines no members, unlike the office library, which names each bar position;
    /// values pass here only as numbers.
    /// </summary>
    public enum MsoBarPosition
    {
    }
}
