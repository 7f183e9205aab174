/*
 * Holds a style name paired with a file location and is marked serializable. Equality and hashing
 * look only at the name, so two entries with different locations compare equal.
 */
using System;

namespace dramevel.ip.bi.pioneer.excel.formatting {
    [Serializable]
    public class EaRecentStyleSet {
        private string mStyleName;
        private string mStyleLocation;

        /// <summary>
        /// Outside code cannot call this parameterless constructor, so it must supply both values.
        /// </summary>
        private EaRecentStyleSet() { }

        public EaRecentStyleSet(string iStyleName, string fileLocation) {
            mStyleLocation = fileLocation;
            mStyleName = iStyleName;
        }

        public string StyleName {
            get { return mStyleName; }
            set { mStyleName = value; }
        }

        public string StyleLocation {
            get { return mStyleLocation; }
            set { mStyleLocation = value; }
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }

            if (this.GetType() != obj.GetType()) {
                return false;
            }
            var objE = (EaRecentStyleSet)obj;

            // A null or empty own name makes Equals return false for any argument, even the same
            // instance.
            if (string.IsNullOrEmpty(mStyleName)) return false;

            return mStyleName.Equals(objE.mStyleName);
        }

        public override int GetHashCode() {
            // Uses only the name, matching Equals; a null name hashes to 0.
            return mStyleName == null ? 0 : mStyleName.GetHashCode();
        }
    }
}
