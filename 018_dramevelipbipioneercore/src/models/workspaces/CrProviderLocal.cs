/*
 * Server-side local provider with its column descriptions and the composite providers it is linked
 * to. FillDetails reads details through the RFC proxy, and FillFromFriend copies the base data and
 * marks the details unread so they are fetched again.
 */
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    public class CrProviderLocal : CrProviderBase, ICrProviderLocal
    {
        List<ICrProviderComposite> mCompositeProviders;
        List<ICrColumnInfo> mColumnInfos;

        public CrProviderLocal(string iName, string iDescription, string iTlogoType, bool iIsLocal, string iObjectName) 
            : base(iName, iDescription, CreProviderRole.Local, iTlogoType, iIsLocal, iObjectName)
        {
            mCompositeProviders = new List<ICrProviderComposite>();
            mColumnInfos = new List<ICrColumnInfo>();
        }

        public List<ICrProviderComposite> CompositeProviders
        {
            get { return mCompositeProviders; }
        }

        public List<ICrColumnInfo> ColumnInfos
        {
            get { return mColumnInfos; }
        }

        /// <summary>
        /// A provider read from the server is usable once it has a name.
        /// </summary>
        public bool IsValid()
        {
            // A name made only of whitespace counts as missing.
            return !string.IsNullOrWhiteSpace(Name);
        }

        public override void FillDetails(CreReadFromServer iReadMode)
        {
            // Skipped when details are already read unless FORCE is given, and also when the
            // provider belongs to no workspace.
            if (AreDetailsAlreadyRead == false || iReadMode == CreReadFromServer.FORCE)
            {
                if (Workspaces.Count > 0)
                {
                    bool cIsNew = false;

                    // The composite list is passed to the proxy without being cleared; the base
                    // step runs only on reported success.
                    if (CrWorkspacesRfcProxy.FillProviderLocalDetails(this, mCompositeProviders, out cIsNew))
                    {
                        base.FillDetails(iReadMode);
                    }
                }
            }
        }

        public override void FillFromFriend(ICrProviderBase iFriend)
        {
            base.FillFromFriend(iFriend);
            // Reset after the base copy so the next FillDetails call reads from the server again
            // even without FORCE.
            AreDetailsAlreadyRead = false;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
