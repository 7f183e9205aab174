using System;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// This class may be used to PMC
    /// </summary>
    [Serializable]
    public class EaFormulaCell : CrModelBase, ICoModel
    {
        #region Fields

        /// <summary>
        /// Pioneer EaCell that actual contains something like formula string
        /// </summary>
        private EaCell mEaCell = null;

        /// <summary>
        /// Not serialized, so ModelWbApplication is null on a deserialized instance.
        /// </summary>
        [NonSerialized]
        private EaModelWbApplication mApp = null;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// EaFormulaCell
        /// </summary>
        /// <param name="iCell"></param>
        /// <param name="iApp"></param>
        public EaFormulaCell(EaCell iCell, EaModelWbApplication iApp)
            : this(iCell, iApp, ((CrSession)EaSession.Instance).GetNextVirtualKey())
        {
        }

        /// <summary>
        /// EaFormulaCell
        /// </summary>
        /// <param name="iCell"></param>
        /// <param name="iApp"></param>
        public EaFormulaCell(EaCell iCell, EaModelWbApplication iApp, string key)
            : base(iApp, key)
        {
            // The key is either passed in or taken from the session's next virtual key, which ties
            // this cell to a unique model key.
            mEaCell = iCell;
            mApp = iApp;
        }

        #endregion Constructors

        #region Properties


        /// <summary>
        /// pass-through for the cell
        /// </summary>
        public EaCell EaCell
        {
            get { return mEaCell; }
        }

        /// <summary>
        /// ref. to main model
        /// </summary>
        public EaModelWbApplication ModelWbApplication
        {
            get { return mApp; }
        }

        // (in case of item) the EaUdfItem into which this formula is inserted
        private EaUdfItem mUdfItem = null;


        /// <summary>
        /// The formula item into which the udf formula of this cell is inserted.
        /// </summary>
        public EaUdfItem UdfItem
        {
            // Null unless the cell's formula has been inserted into a formula item.
            get { return mUdfItem; }
            set { mUdfItem = value; }
        }
        #endregion Properties
    }
}
