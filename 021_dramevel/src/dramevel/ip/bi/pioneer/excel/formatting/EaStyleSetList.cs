/*
 * Keeps style sets in a list behind an array property: reading copies the list to a new array, and
 * setting clears the list and copies the given items in.
 */
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.excel.formatting {
    public class EaStyleSetList {
        private List<EaStyleSet> mList = new List<EaStyleSet>();
        public EaStyleSetList() {
            mList = new List<EaStyleSet>();
        }
        public EaStyleSet[] ListArray {
            get { return mList.ToArray(); }
            set {
                mList.Clear();
                mList.AddRange(value);
            }
        }
    }
}
