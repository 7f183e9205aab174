/*
 * Holds the settings for how one exception is displayed. Four flags say whether it applies to
 * cells, to row headers, to column headers or to another display target. A structure selection
 * names that other target, and a reference points to the exception itself. Every member is a plain
 * get/set with no checks or links between members.
 */
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.core.models.exceptions
{
    public class CrExceptionFormatting
    {
        private bool mApplyOnCells;
        private bool mApplyOnHeadersColumns;
        private bool mApplyOnHeadersRows;
        private bool mApplyOnOtherDisplayTarget;
        /// <summary>
        /// Nothing here ties this selection to ApplyOnOtherDisplayTarget; both are stored
        /// separately.
        /// </summary>
        private CrStructureSelection mDisplayTarget;
        private CrException mException;

        public bool ApplyOnCells
        {
            get { return this.mApplyOnCells; }
            set { this.mApplyOnCells = value; }
        }
        public bool ApplyOnHeadersRows
        {
            get { return this.mApplyOnHeadersRows; }
            set { this.mApplyOnHeadersRows = value; }
        }

        public bool ApplyOnHeadersColumns
        {
            get { return this.mApplyOnHeadersColumns; }
            set { this.mApplyOnHeadersColumns = value; }
        }
        public bool ApplyOnOtherDisplayTarget
        {
            get { return this.mApplyOnOtherDisplayTarget; }
            set { this.mApplyOnOtherDisplayTarget = value; }
        }

        public CrStructureSelection DisplayTarget
        {
            get { return this.mDisplayTarget; }
            set { this.mDisplayTarget = value; }
        }

        public CrException Exception
        {
            get { return this.mException; }
            set { this.mException = value; }
        }
    }
}
