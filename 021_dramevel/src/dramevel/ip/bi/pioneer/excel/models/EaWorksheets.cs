/*
 * Exposes the worksheets of a workbook application as an enumerable by wrapping the enumerator of
 * the item manager's ItemsByContainer values. Each GetEnumerator call starts a new pass over those
 * values, and the nested Enumerator casts each element to EaWorksheet as it is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// Enumerates the worksheets of the workbook application
    /// </summary>
    [Serializable()]
    public class EaWorksheets : CrModelBase, IEnumerable<EaWorksheet>
    {
        #region Constructors

        /// <summary>
        /// EaWorksheets
        /// </summary>
        public EaWorksheets(EaModelWbApplication iApp)
            : base(iApp)
        {
        }

        #endregion

        #region Properties

        public EaModelWbApplication ModelWbApplication
        {
            get
            {
                return (EaModelWbApplication)ModelApplication;
            }
        }

        #endregion

        #region inheritance and interface implementations

        #endregion

        public IEnumerator<EaWorksheet> GetEnumerator()
        {
            // The values are read when enumeration starts, so the worksheets seen are those in
            // ItemsByContainer at that moment.
            return new Enumerator(ModelWbApplication.ItemManager.ItemsByContainer.Values.GetEnumerator());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public class Enumerator : IEnumerator<EaWorksheet>
        {
            #region internal data

            protected IEnumerator mOrgEnumerator = null;

            #endregion

            #region Constructor

            public Enumerator(IEnumerator iOrgEnumerator)
            {
                mOrgEnumerator = iOrgEnumerator;
            }
            #endregion

            public EaWorksheet Current
            {
                get
                {
                    // A value that is not an EaWorksheet makes this cast throw
                    // InvalidCastException.
                    return (EaWorksheet)mOrgEnumerator.Current;
                }
            }

            public bool MoveNext()
            {
                return mOrgEnumerator.MoveNext();
            }

            public void Reset()
            {
                mOrgEnumerator.Reset();
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            /// <summary>
            /// There is nothing to release here, and the wrapped enumerator is not disposed.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}
