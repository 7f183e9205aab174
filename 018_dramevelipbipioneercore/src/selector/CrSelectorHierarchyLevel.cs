/*
 * Describes one level of a selector hierarchy by name, caption and level number. Three shared
 * special levels cover the whole hierarchy at -2, the leaves at -1 and the top level at 0.
 * Equality and hashing use the level number alone, so any level numbered 0 equals RootLevel.
 * Assigning a BICS level overwrites the name and number from it. ToString shows ordinary levels
 * counted from one, while the special levels show localized text instead.
 */
namespace dramevel.ip.bi.pioneer.core.selector {
    using System;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
    using dramevel.ip.bi.pioneer.common.utils;

    public class CrSelectorHierarchyLevel {

        public CrSelectorHierarchyLevel (string iName, string iCaption, int iLevel) {
            // -2 is the lowest accepted number because it is the value used by the Hierarchy
            // special level.
            if (iLevel < -2) throw new ArgumentOutOfRangeException("Level number lesser than -2 are not allowed!");
            mName = iName;
            mCaption = iCaption;
            mLevel = iLevel;
        }

        private string mName;
        public string Name {
            get { return mName; }
        }

        private string mCaption;
        public string Caption {
            get { return mCaption; }
        }

        private int mLevel;
        public int Level {
            get { return mLevel; }
        }

        private ILevel mBICSLevel;

        public ILevel BICSLevel {
            get { return mBICSLevel; }
            // A non-null level replaces the name and number but keeps the caption. Assigning null
            // clears only the stored reference and leaves the name and number as they were.
            // Because the number feeds Equals and GetHashCode, changing it while the object sits
            // in a hashed collection makes it unfindable there.
            set { 
                mBICSLevel = value;
                if (mBICSLevel != null) {
                    this.mName = mBICSLevel.getLevelText();
                    this.mLevel = mBICSLevel.getLevelNumber();
                }
            }
        }


        public override string ToString() {
            // A level numbered 2 and named Region prints as "3 - Region".
            return (this.Level + 1).ToString() + " - " + this.Name;
        }

        #region special CrSelectorHierarchyLevels

        private class CrSelectorHierHierarchyLevel : CrSelectorHierarchyLevel{
            public CrSelectorHierHierarchyLevel () : base ("Hierarchy", "", -2){

            }

            /// <summary>
            /// The three-argument constructors of the special levels ignore their arguments and
            /// always yield the fixed name and number.
            /// </summary>
            public CrSelectorHierHierarchyLevel(string iName, string iCaption, int iLevel) : this() { }

            /// <summary>
            /// The localized text is looked up by key, with the level's name passed alongside it.
            /// </summary>
            public override string ToString () {
                return CoLanguageOptions.GetLocalizedText("lbl.sel.hierView", this.mName);
            }
        }

        private class CrSelectorLeafHierarchyLevel : CrSelectorHierarchyLevel {
            public CrSelectorLeafHierarchyLevel() : base("Leaves", "", -1) {

            }

            public CrSelectorLeafHierarchyLevel(string iName, string iCaption, int iLevel) : this() { }

            public override string ToString() {
                return CoLanguageOptions.GetLocalizedText("cmb.selector.BaseMembers", this.mName);
            }
        }

        public class CrSelectorRootHierarchyLevel : CrSelectorHierarchyLevel {
            public CrSelectorRootHierarchyLevel() : base("Top Level", "", 0) {

            }

            public CrSelectorRootHierarchyLevel(string iName, string iCaption, int iLevel) : this() { }

            public override string ToString() {
                return CoLanguageOptions.GetLocalizedText("cmb.selector.RootLevel", this.mName);
            }
        }

        private static CrSelectorHierarchyLevel mLeafLevel = new CrSelectorLeafHierarchyLevel();

        public static CrSelectorHierarchyLevel LeafLevel {
            get { return CrSelectorHierarchyLevel.mLeafLevel; }
        }

        private static CrSelectorHierarchyLevel mRootLevel = new CrSelectorRootHierarchyLevel();

        public static CrSelectorHierarchyLevel RootLevel {
            get { return CrSelectorHierarchyLevel.mRootLevel; }
        }

        private static CrSelectorHierHierarchyLevel mHierarchy = new CrSelectorHierHierarchyLevel();

        public static CrSelectorHierarchyLevel Hierarchy {
            get { return CrSelectorHierarchyLevel.mHierarchy; }
        }

        #endregion

        public override bool Equals(Object obj) {
            var vRes = false;

            var vLevel = obj as CrSelectorHierarchyLevel;

            if (vLevel != null) {
                vRes = vLevel.Level == this.Level;
            }

            return vRes;
        }

        public override int GetHashCode() {
            return Level;
        }
    }

}
