/*
 * Wraps a list of recent style entries. Reading ListArray returns a snapshot array, and setting it
 * replaces all contents.
 */
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.excel.formatting {
    public class EaRecentStyleSetList {
        private List<EaRecentStyleSet> mList = new List<EaRecentStyleSet>();
        public EaRecentStyleSetList() {
            mList = new List<EaRecentStyleSet>();
        }
        public EaRecentStyleSet[] ListArray {
            get { return mList.ToArray(); }
            set {
                mList.Clear();
                mList.AddRange(value);
            }
        }
        /// <summary>
        /// Appends without removing duplicates and ignores a null array, whereas the ListArray
        /// setter's AddRange throws on null.
        /// </summary>
        public void Add( EaRecentStyleSet[] iEaRecentStyleSetArr) {
            if (iEaRecentStyleSetArr != null) {
                mList.AddRange(iEaRecentStyleSetArr);
            }
        }
    }
}
