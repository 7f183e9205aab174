/*
 * Pairs a raw hierarchical-object-type key with a localized display label, so a list can show the
 * label while keeping the key for matching. The constructor looks the label up once. ToString
 * returns that label, or the raw key when the type is not one of the known cases. Matching treats
 * the element "RoleSave" as the key "Role".
 */
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    internal class CnKeyDisplayText
    {
        private string mKey;
        private string mDisplayText;

        public string Key { get { return mKey; } }

        public CnKeyDisplayText(string iKey)
        {
            mKey = iKey;
            // Computed once here and never refreshed. It stays null for any key the switch below
            // does not recognize.
            mDisplayText = GetKeyDisplayTextForHierachicalObjectType(iKey);
        }

        public override string ToString()
        {
            if (mDisplayText != null)
            {
                return mDisplayText;
            }

            return mKey;
        }

        /// <summary>
        /// An element of "RoleSave" matches only an item keyed "Role". Every other element must
        /// equal the key exactly, with case counting.
        /// </summary>
        public bool IsHierarchicalObjectTypeMatching(string iElement)
        {
            return iElement == "RoleSave" ? mKey == "Role" : iElement == mKey;
        }

        private string GetKeyDisplayTextForHierachicalObjectType(string iHierachicalObjectType)
        {
            string keyTextId = null;
            // Each known type maps to a localization text id. Types not listed fall to the default
            // and get no display text.
            switch (iHierachicalObjectType)
            {
                case "Area":
                    keyTextId = "enm.OsNodeInfoArea";
                    break;
                case "Role":
                    keyTextId = "enm.OsNodeRole";
                    break;
                case "Workspaces":
                    keyTextId = "enm.OsNodeWorkspaces";
                    break;
                case "MyDocuments":
                    keyTextId = "enm.OsNodeMyDocument";
                    break;
                case "AnalyzerFavorites":
                    keyTextId = "enm.OsNodeAnalyzerFavorites";
                    break;
                case "FavoritesFolder":
                    keyTextId = "enm.OsNodeBoeFavoriteFolders";
                    break;
                case "Folder":
                    keyTextId = "enm.OsNodeBoeFolders";
                    break;
                case "PhotonDocuments":
                    keyTextId = "enm.OsNodePhotonDocuments";
                    break;
                case "Environments":
                // Both the plural and the singular spelling resolve to the same text id.
                case "Environment":
                    keyTextId = "enm.OsNodeEnvironments";
                    break;
                case "QueryView":
                    keyTextId = "enm.OsNodeQueryView ";
                    break;
                default:
                    keyTextId = null;
                    break;
            }
            // Unknown types return null without calling localization, so ToString falls back to
            // the raw key.
            if (keyTextId == null)
            {
                return keyTextId;
            }

            // The raw type name goes in the second argument, the same place other calls in these
            // files put English default text such as "Remove".
            return CoLanguageOptions.GetLocalizedText(keyTextId, iHierachicalObjectType);
        }
    }
}
