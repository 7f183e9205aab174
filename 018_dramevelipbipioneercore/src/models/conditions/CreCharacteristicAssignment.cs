/*
 * Where a condition's characteristics apply: all, detail or combination on rows or columns, or as
 * a filter for an axis.
 */
namespace dramevel.ip.bi.pioneer.core.models.conditions
{
    /// <summary>
    /// Explicit values 0 to 6.
    /// </summary>
    public enum CreCharacteristicAssignment
    {
        All = 0,
        DetailRows = 1,
        DetailCols = 2,
        CombinationRows = 3,
        CombinationCols = 4,
        FilterForAxis = 5,
        FilterForAxisSingleLine = 6
    }
}
