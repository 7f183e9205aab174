/*
 * Immutable record of one workspace detail: a key, a description and a value in both an internal
 * and an external form, each stored exactly as passed to the constructor and exposed through
 * read-only properties.
 */
namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    public class CrWorkspaceDetail
    {
        string mKey;
        string mDescription;
        string mValueInternal;
        string mValueExternal;

        public CrWorkspaceDetail(string iKey, string iDescription, string iValueInternal, string iValueExternal)
        {
            mKey = iKey;
            mDescription = iDescription;
            mValueInternal = iValueInternal;
            mValueExternal = iValueExternal;
        }

        public string Key
        {
            get { return mKey; }
        }

        public string Description
        {
            get { return mDescription; }
        }

        public string ValueInternal
        {
            get { return mValueInternal; }
        }

        public string ValueExternal
        {
            get { return mValueExternal; }
        }
    }
}
