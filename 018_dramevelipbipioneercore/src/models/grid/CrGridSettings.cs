using System;

namespace dramevel.ip.bi.pioneer.core.models.grid
{
    using System.Security.Permissions;
    using pioneer.core.models.grid.axis;
    using bics.dataaccess.consumer.queryview;
    using bics.dataaccess.@base;
    using bics.dataaccess.consumer.queryview.resultset;
    using bics.dataaccess.@base.constants;
    using pioneer.common.utils.debug;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using bics.dataaccess.consumer.queryview.pivot.cell;
    using pioneer.common.models;

    /// <summary>
    /// Display settings for one grid. Only the axis settings and the flags are serialized; the
    /// query view is dropped.
    /// </summary>
    [Serializable]
    public class CrGridSettings
    {
        /// <summary>
        /// Not serialized. After deserialization it is null until set again, and GetResultSet then
        /// fails.
        /// </summary>
        [NonSerialized]
        private IQueryView mQueryView;

        private CrAxisSettings mColumnsSettings = new CrAxisSettings();

        private CrAxisSettings mRowsSettings = new CrAxisSettings();

        public CrGridSettings()
        {
        }

        //
        // Summary:
        //     Gets or sets the query view.
        //
        // Value:
        //     The query view.
        public IQueryView QueryView
        {
            get { return this.mQueryView; }
            set { this.mQueryView = value; }
        }

        //
        // Summary:
        //     Gets or sets a value indicating whether has scaling factors.
        //
        // Value:
        //     true if this object has scaling factors, false if not.
        public bool HasScalingFactors { get; set; }

        //
        // Summary:
        //     Gets or sets a value indicating whether the render hierarchy nodes.
        //
        // Value:
        //     true if render hierarchy nodes, false if not.
        public bool RenderHierarchyNodes { get; set; }

        //
        // Summary:
        //     Gets or sets a value indicating whether the hierachy indent in columns.
        //
        // Value:
        //     true if hierachy indent in columns, false if not.
        public bool HierachyIndentInColumns { get; set; }

        //
        // Summary:
        //     Gets or sets a value indicating whether the is data visible.
        //
        // Value:
        //     true if is data visible, false if not.
        public bool IsDataVisible { get; set; }

        //
        // Summary:
        //     Gets or sets a value indicating whether the has document icons master data.
        //
        // Value:
        //     true if has document icons master data, false if not.
        public bool HasDocIconsMasterData { get; set; }

        //
        // Summary:
        //     Gets or sets a value indicating whether the has document icons meta data.
        //
        // Value:
        //     true if has document icons meta data, false if not.
        public bool HasDocIconsMetaData { get; set; }

        //
        // Summary:
        //     Gets or sets a value indicating whether the has document icons data.
        //
        // Value:
        //     true if has document icons data, false if not.
        public bool HasDocIconsData { get; set; }

        //
        // Summary:
        //     Gets or sets a value indicating whether the has repetition texts.
        //
        // Value:
        //     true if has repetition texts, false if not.
        public bool HasRepetitionTexts { get; set; }

        //
        // Summary:
        //     Gets or sets a value indicating whether the has repetition titles.
        //
        // Value:
        //     true if has repetition titles, false if not.
        public bool HasRepetitionTitles { get; set; }

        //
        // Summary:
        //     Gets the axis settings.
        //
        // Parameters:
        //   iAxisName     Name of the axis.
        //
        // Returns:
        //     The axis settings.
        public CrAxisSettings GetAxisSettings(Axis iAxisName)
        {
            // Any axis other than ROWS gets the column settings, including axes that are neither
            // rows nor columns.
            if (iAxisName == Axis.ROWS)
            {
                return this.mRowsSettings;
            }
            else
            {
                return this.mColumnsSettings;
            }
        }

        //
        // Summary:
        //     Gets or sets a value indicating whether  should show new lines on top.
        //
        // Value:
        //     true if show new lines on top, false if not.
        public bool ShowNewLinesOnTop { get; set; }

        //
        // Summary:
        //     Gets or sets the number of new lines.
        //
        // Value:
        //     The new lines count.
        public int NewLinesCount { get; set; }

        //
        // Summary:
        //     Gets or sets the number of new data cell instances.
        //
        // Value:
        //     The number of new data cell instances.
        public int NrOfNewDataCellInstances { get; set; }

        //
        // Summary:
        //     Gets the result set.
        //
        // Returns:
        //     The result set.
        public IResultSet GetResultSet()
        {
            // The cast throws InvalidCastException if the query view does not implement
            // IRsResultSetManagerSimple. A null query view passes the cast and then throws
            // NullReferenceException on the call.
            return ((IRsResultSetManagerSimple)this.QueryView).getResultSet();
        }
    }
}
