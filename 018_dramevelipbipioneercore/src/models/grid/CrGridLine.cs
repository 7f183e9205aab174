/*
 * Holds the position and kind of one grid line. It stores the owning grid, the line's index, its
 * orientation and its line type, along with two further indexes tied to a result set and an axis
 * structure. It has no logic of its own: every value is set and read through plain properties, and
 * the class is marked serializable.
 */
namespace dramevel.ip.bi.pioneer.core.models.grid
{
    using System;
    using pioneer.common.models;
    using pioneer.core.models.grid.axis;
	using bics.dataaccess.consumer.queryview.pivot;
    using pioneer.core.utils;
    using bics.dataaccess.consumer.queryview.pivot.cell;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.@base.application.display.attributes;
    using bics.dataaccess.@base.constants;
    using bics.dataaccess.consumer.queryview.resultset;
    using bics.dataaccess.consumer.queryview;
    using pioneer.common.commands;
    using pioneer.common.utils.debug;
    using pioneer.core.models.grid.cell;
    using dramevel.ip.bi.pioneer.core.models.tabledesign;

    [Serializable]
    public class CrGridLine
    {
        /// <summary>
        /// Holds one of the shared CrGridLineType instances (DESIGNED, TUPLE or HEADER), so two
        /// lines of the same type point to the same object.
        /// </summary>
        private CrGridLineType mLineType;

        /// <summary>
        /// The grid this line belongs to; nothing here checks it against Index or the other
        /// indexes.
        /// </summary>
        private ICrGrid mGrid;

        private int mIndex;

        private int mResultSetIndex;

        private int mAxisStructureIndex;

        /// <summary>
        /// Starts at Horizontal, the first enum member, until it is set.
        /// </summary>
        private CrGridLine.LineOrientation mOrientation;

        public enum LineOrientation
        {
            Horizontal,
            Vertical
        }

        public CrGridLineType LineType
        {
            get { return this.mLineType; }
            set { this.mLineType = value; }
        }

        public ICrGrid Grid
        {
            get { return this.mGrid; }
            set { this.mGrid = value; }
        }

        public int Index
        {
            get { return this.mIndex; }
            set { this.mIndex = value; }
        }

        public CrGridLine.LineOrientation Orientation
        {
            get { return this.mOrientation; }
            set { this.mOrientation = value; }
        }

        public int ResultSetIndex
        {
            get { return this.mResultSetIndex; }
            set { this.mResultSetIndex = value; }
        }

        public int AxisStructureIndex
        {
            get { return this.mAxisStructureIndex; }
            set { this.mAxisStructureIndex = value; }
        }
    }
}
