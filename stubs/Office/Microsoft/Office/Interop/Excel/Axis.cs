// Stand-in for the office host's Axis type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Axis
    {
        bool AxisBetweenCategories { get; set; }
        XlAxisGroup AxisGroup { get; }
        XlTimeUnit BaseUnit { get; set; }
        bool BaseUnitIsAuto { get; set; }
        dynamic CategoryNames { get; set; }
        XlCategoryType CategoryType { get; set; }
        XlAxisCrosses Crosses { get; set; }
        double CrossesAt { get; set; }
        XlDisplayUnit DisplayUnit { get; set; }
        double DisplayUnitCustom { get; set; }
        bool HasDisplayUnitLabel { get; set; }
        bool HasMajorGridlines { get; set; }
        bool HasMinorGridlines { get; set; }
        bool HasTitle { get; set; }
        double LogBase { get; set; }
        XlTickMark MajorTickMark { get; set; }
        double MajorUnit { get; set; }
        bool MajorUnitIsAuto { get; set; }
        XlTimeUnit MajorUnitScale { get; set; }
        double MaximumScale { get; set; }
        bool MaximumScaleIsAuto { get; set; }
        double MinimumScale { get; set; }
        bool MinimumScaleIsAuto { get; set; }
        XlTickMark MinorTickMark { get; set; }
        double MinorUnit { get; set; }
        bool MinorUnitIsAuto { get; set; }
        XlTimeUnit MinorUnitScale { get; set; }
        bool ReversePlotOrder { get; set; }
        XlScaleType ScaleType { get; set; }
        XlTickLabelPosition TickLabelPosition { get; set; }
        int TickLabelSpacing { get; set; }
        bool TickLabelSpacingIsAuto { get; set; }
        TickLabels TickLabels { get; }
        int TickMarkSpacing { get; set; }
        XlAxisType Type { get; set; }
    }
}
