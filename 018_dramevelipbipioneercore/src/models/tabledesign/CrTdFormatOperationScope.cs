/*
 * Parses a semicolon-separated scope string into an area and an axis, and maps them onto the table
 * design enums used by format operations. The area selects the first, last or both separated
 * areas. The axis is either fixed to rows or columns, or resolved against a semantic point's
 * primary or secondary line. A value that cannot be parsed falls back to the first enum value
 * instead of throwing.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using java;
namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
    [Serializable]
    public class CrTdFormatOperationScope
    {
        public ScopeAxis Axis;
        public ScopeArea Area;

        public TdSeperatedArea GetTdArea()
        {
            // CONTEXT has no counterpart here and falls to the default branch, which returns null.
            switch (this.Area)
            {
                case ScopeArea.FIRST:
                    return TdSeperatedArea.FIRST_AREA;
                case ScopeArea.SECOND:
                    return TdSeperatedArea.LAST_AREA;
                case ScopeArea.BOTH:
                    return TdSeperatedArea.BOTH_AREAS;
                default:
                    return (TdSeperatedArea)null;
            }
        }

        public TdAxis GetTdAxis(ITableDesignSemanticPoint iTdPoint)
        {
            switch (this.Axis)
            {
                case ScopeAxis.ROW:
                    return TdAxis.ROWS;
                case ScopeAxis.COLUMN:
                    return TdAxis.COLUMNS;
                // PRIMARY and SECONDARY depend on the point: they return the axis of its primary
                // or secondary line, or null when that line is absent.
                case ScopeAxis.PRIMARY:
                    if (iTdPoint.getPrimaryLine() != null)
                        return iTdPoint.getPrimaryLine().getAxis();
                    return (TdAxis)null;
                case ScopeAxis.SECONDARY:
                    if (iTdPoint.getSecondaryLine() != null)
                        return iTdPoint.getSecondaryLine().getAxis();
                    return (TdAxis)null;
                default:
                    return (TdAxis)null;
            }
        }

        public TdGenericAxis GetGenericAxis(ITableDesignSemanticPoint iTdPoint)
        {
            // Maps from the enum alone: ROW and PRIMARY give PRIMARY, COLUMN and SECONDARY give
            // SECONDARY.
            switch (this.Axis)
            {
                case ScopeAxis.ROW:
                case ScopeAxis.PRIMARY:
                    return TdGenericAxis.PRIMARY;
                case ScopeAxis.COLUMN:
                case ScopeAxis.SECONDARY:
                    return TdGenericAxis.SECONDARY;
                default:
                    return (TdGenericAxis)null;
            }
        }

        public CrTdFormatOperationScope(string iOperationScopeParameters)
        {
            // Examples: "FIRST;ROW" gives FIRST and ROW; "SECOND" gives SECOND with PRIMARY; ""
            // splits into one empty part and gives CONTEXT with PRIMARY. Enum.TryParse is
            // case-sensitive here and on failure sets the field to the first enum value, CONTEXT
            // or ROW.
            string[] array = iOperationScopeParameters.Split(';');
            if (array.Length == 1)
            {
                if (string.IsNullOrEmpty(array[0]))
                    this.Area = ScopeArea.CONTEXT;
                else
                    Enum.TryParse<ScopeArea>(array[0], out this.Area);
                this.Axis = ScopeAxis.PRIMARY;
            }
            else
            {
                // Three or more parts leave both fields at their defaults, CONTEXT and ROW.
                if (array.Length != 2)
                    return;
                if (string.IsNullOrEmpty(array[0]))
                    this.Area = ScopeArea.CONTEXT;
                else
                    Enum.TryParse<ScopeArea>(array[0], out this.Area);
                if (string.IsNullOrEmpty(array[1]))
                    this.Axis = ScopeAxis.PRIMARY;
                else
                    Enum.TryParse<ScopeAxis>(array[1], out this.Axis);
            }
        }

        public enum ScopeArea
        {
            CONTEXT,
            FIRST,
            SECOND,
            BOTH,
        }

        public enum ScopeAxis
        {
            ROW,
            COLUMN,
            PRIMARY,
            SECONDARY,
        }
    }
}
