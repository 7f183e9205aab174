// Stand-in for the office host's DataLabel type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface DataLabel
    {
        dynamic AutoScaleFont { get; set; }
        bool AutoText { get; set; }
        string Caption { get; set; }
        dynamic HorizontalAlignment { get; set; }
        double Left { get; set; }
        dynamic NumberFormat { get; set; }
        bool NumberFormatLinked { get; set; }
        dynamic Orientation { get; set; }
        dynamic Position { get; set; }
        int ReadingOrder { get; set; }
        dynamic Separator { get; set; }
        bool Shadow { get; set; }
        dynamic ShowBubbleSize { get; set; }
        dynamic ShowCategoryName { get; set; }
        dynamic ShowLegendKey { get; set; }
        dynamic ShowPercentage { get; set; }
        dynamic ShowSeriesName { get; set; }
        dynamic ShowValue { get; set; }
        string Text { get; set; }
        double Top { get; set; }
        dynamic Type { get; set; }
        dynamic VerticalAlignment { get; set; }
    }
}
