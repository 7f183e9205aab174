/*
 * Declares access to a query's result set. It fetches the set, optionally for an
 * IQueryView.ResultSetType, refreshes data, and tracks the requested and active result set types.
 * It also reports asynchronous loading state and manages a size limit with default, maximum and
 * resolved values. The REFRESH_TYPE constants are repeated in the nested __Fields class, which is
 * hidden from Java.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset {
    public interface IRsResultSetManagerSimple {
        /// <summary>
        /// REFRESH_TYPE_MASTER_AND_TRANSACTIONAL_DATA (3) equals REFRESH_TYPE_TRANSACTIONAL_DATA |
        /// REFRESH_TYPE_MASTER_DATA (1 | 2), and REFRESH_TYPE_NO_REFRESH (0) has neither bit.
        /// </summary>
        public const int REFRESH_TYPE_NO_REFRESH = 0;
        public const int REFRESH_TYPE_TRANSACTIONAL_DATA = 1;
        public const int REFRESH_TYPE_MASTER_DATA = 2;
        public const int REFRESH_TYPE_MASTER_AND_TRANSACTIONAL_DATA = 3;
        IResultSet getResultSet();
        void refreshData();
        bool supportsDataRefresh();
        IResultSet getResultSet(IQueryView.ResultSetType iqvrst);
        IResultSet getResultSet(IQueryView.ResultSetType iqvrst, bool b);
        /// <summary>
        /// This four-int overload is marked obsolete, so calls to it are flagged as obsolete.
        /// </summary>
        [Obsolete]
        IResultSet getResultSet(int i1, int i2, int i3, int i4);
        IQueryView.ResultSetType getRequestedResultSetType();
        /// <summary>
        /// Both setRequestedResultSetType overloads return an IQueryView.ResultSetType; the second
        /// takes a further bool.
        /// </summary>
        IQueryView.ResultSetType setRequestedResultSetType(IQueryView.ResultSetType iqvrst);
        IQueryView.ResultSetType setRequestedResultSetType(IQueryView.ResultSetType iqvrst, bool b);
        IQueryView.ResultSetType getActiveResultSetType();
        bool getResultSetAsynchron();
        bool hasResultSetPostProcessing();
        bool isAsynchronResultSetAccessInProcess();
        bool isResultSetLoaded();
        bool hasInSyncResultSet();
        /// <summary>
        /// The size limit has four getters and one setter: the stored limit, the resolved limit,
        /// the default and the maximum.
        /// </summary>
        int getResultSetSizeLimit();
        int getResultSetSizeLimitResolved();
        void setResultSetSizeLimit(int i);
        int getResultSetSizeLimitDefault();
        int getResultSetSizeLimitMaximum();
        [HideFromJava]
        public sealed class __Fields {
            public const int REFRESH_TYPE_NO_REFRESH = 0;
            public const int REFRESH_TYPE_TRANSACTIONAL_DATA = 1;
            public const int REFRESH_TYPE_MASTER_DATA = 2;
            public const int REFRESH_TYPE_MASTER_AND_TRANSACTIONAL_DATA = 3;
            private __Fields() {
            }
        }
    }
}
