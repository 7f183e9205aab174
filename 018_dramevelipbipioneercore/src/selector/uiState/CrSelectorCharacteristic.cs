/*
 * Keeps selector view settings per characteristic in a static dictionary shared by every caller
 * for the life of the process. Each characteristic maps to a string key taken from the RefKey of a
 * temporary CrCharacteristic built from its BICS object and data provider. LoadViewSettings
 * returns the stored settings or a fresh default object, which is not stored until
 * SaveViewSettings is called with it. CrSelectorViewSettings is a plain mutable holder for display
 * mode, hierarchy level, search arguments, expanded node paths and similar state.
 */
using dramevel.ip.bi.pioneer.core.Annotations;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;

namespace dramevel.ip.bi.pioneer.core.selector.uiState
{
    public class CrSelectorViewSettingsPersistency
    {
        /// <summary>
        /// A stored entry is returned by reference, so changes to it show up in the dictionary even
        /// without a later save.
        /// </summary>
        public static CrSelectorViewSettings LoadViewSettings(dramevel.ip.bi.pioneer.core.models.ICrCharacteristic characteristic)
        {
            string spaceName = GetUniqueCharacteristicSpaceName(characteristic);
            CrSelectorViewSettings viewSettingsOut;
            if (!_viewSettingsDictionary.TryGetValue(spaceName, out viewSettingsOut))
            {
                viewSettingsOut = new CrSelectorViewSettings();
            }
            return viewSettingsOut;
        }
        public static void SaveViewSettings(CrSelectorViewSettings viewSetting, dramevel.ip.bi.pioneer.core.models.ICrCharacteristic characteristic)
        {
            string spaceName = GetUniqueCharacteristicSpaceName(characteristic);
            // Remove then Add acts as an overwrite; Add alone would throw ArgumentException for a
            // key already present.
            if (_viewSettingsDictionary.ContainsKey(spaceName))
            {
                _viewSettingsDictionary.Remove(spaceName);
            }
            _viewSettingsDictionary.Add(spaceName, viewSetting);
        }

        public static string GetUniqueCharacteristicSpaceName(dramevel.ip.bi.pioneer.core.models.ICrCharacteristic characteristic)
        {
            // Only the BICS object and data provider are copied, so the key depends on nothing
            // else from the characteristic.
            dramevel.ip.bi.pioneer.core.models.CrCharacteristic clone = new dramevel.ip.bi.pioneer.core.models.CrCharacteristic
            {
                BicsObject = characteristic.Characteristic,
                DataProvider = characteristic.DataProvider
            };

            return clone.RefKey;
        }

        private static readonly System.Collections.Generic.Dictionary<string, CrSelectorViewSettings> _viewSettingsDictionary = new System.Collections.Generic.Dictionary<string, CrSelectorViewSettings>();
    }

    public class CrSelectorViewSettings
    {
        /// <summary>
        /// Both flags start false; SearchArguments and ExpandedNodesPaths start null, so readers
        /// must allow for null.
        /// </summary>
        private bool mUserDeselectedAllNodes = false;
        private bool mRangeMode = false;
        private CrSelectorMemberDisplayMode mMemberDisplayMode;
        private CrSelectorHierarchyLevel mHierarchyLevel;
        private CrSearchArguments mSearchArguments = null;
        private System.Collections.Generic.List<string> mExpandedNodesPaths = null;
        private string mMemberAccessModeName;

        public bool UserDeselectedAllNodes
        {
            get
            {
                return mUserDeselectedAllNodes;
            }
            set
            {
                mUserDeselectedAllNodes = value;
            }
        }
        public bool RangeMode
        {
            get
            {
                return mRangeMode;
            }
            set
            {
                mRangeMode = value;
            }
        }
        public CrSelectorMemberDisplayMode MemberDisplayMode
        {
            get
            {
                return mMemberDisplayMode;
            }
            set
            {
                mMemberDisplayMode = value;
            }
        }

        public CrSelectorTextKeyDisplayMode TextKeyDisplayMode
        {
            get;
            set;
        }

        public CrSelectorHierarchyLevel HierarchyLevel
        {
            get
            {
                return mHierarchyLevel;
            }
            set
            {
                mHierarchyLevel = value;
            }
        }
        public CrSearchArguments SearchArguments
        {
            get
            {
                return mSearchArguments;
            }
            set
            {
                mSearchArguments = value;
            }
        }
        public System.Collections.Generic.List<string> ExpandedNodesPaths
        {
            get
            {
                return mExpandedNodesPaths;
            }
            set
            {
                mExpandedNodesPaths = value;
            }
        }
        public string MemberAccessModeName
        {
            get
            {
                return mMemberAccessModeName;
            }
            set
            {
                mMemberAccessModeName = value;
            }
        }

        public bool ExtendedModeUsed
        {
            get;
            set;
        }

        public CrSelectorTextKeyDisplayMode ExtendedMode
        {
            get;
            set;
        }
    }
}
