/*
 * Wraps an Excel range and the workbook application that owns it as a serializable model object,
 * also handing the application to the CrHetero base; both values are fixed at construction and
 * exposed read-only.
 */
using System;

using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// Something for PMC
    /// </summary>
    [Serializable]
    public class EaHetero : CrHetero, ICoModel
    {
        #region Fields

        private EaRange mRange = null;

        /// <summary>
        /// Excluded from serialization, so a deserialized instance has null here while mRange is
        /// still restored.
        /// </summary>
        [NonSerialized]
        private EaModelWbApplication mApp = null;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// EaHetero
        /// </summary>
        /// <param name="iRange"></param>
        /// <param name="iApp"></param>
        public EaHetero(EaRange iRange, EaModelWbApplication iApp)
            : base(iApp)
        {
            mRange = iRange;
            mApp = iApp;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// EaRange
        /// </summary>
        public EaRange EaRange
        {
            get { return mRange; }
        }

        /// <summary>
        /// ModelWbApplication
        /// </summary>
        public EaModelWbApplication ModelWbApplication
        {
            get { return mApp; }
        }

        #endregion Properties
    }
}
