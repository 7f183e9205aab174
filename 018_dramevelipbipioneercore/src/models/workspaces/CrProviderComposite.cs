/*
 * Server-side composite provider that keeps the list of local providers it combines. FillDetails
 * reloads that list through the RFC proxy, and FillFromFriend copies it from another composite
 * instance.
 */
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    public class CrProviderComposite : CrProviderBase, ICrProviderComposite
    {
        List<ICrProviderLocal> mPartProviders;

        public CrProviderComposite(string iName, string iDescription, string iTlogoType, bool iIsLocal, string iObjectName) 
            : base(iName, iDescription, CreProviderRole.Composite, iTlogoType, iIsLocal, iObjectName)
        {
            mPartProviders = new List<ICrProviderLocal>();
        }

        public List<ICrProviderLocal> PartProviders
        {
            get
            {
                return mPartProviders;
            }
        }

        public override void FillDetails(CreReadFromServer iReadMode)
        {
            // Reads only when details are not yet read or a FORCE read is requested, and only if
            // the provider belongs to at least one workspace.
            if (AreDetailsAlreadyRead == false || iReadMode == CreReadFromServer.FORCE)
            {
                if (Workspaces.Count > 0)
                {
                    // Cleared first so repeated reads never keep earlier entries; the base step
                    // runs only after the proxy reports success.
                    mPartProviders.Clear();

                    bool cIsNew = false;

                    if (CrWorkspacesRfcProxy.FillProviderCompositeDetails(this, mPartProviders, out cIsNew))
                    {
                        base.FillDetails(iReadMode);
                    }
                }
            }
        }

        public override void FillFromFriend(ICrProviderBase iFriend)
        {
            base.FillFromFriend(iFriend);
            CrProviderComposite cTrans = iFriend as CrProviderComposite;

            if (cTrans != null)
            {
                // Copies into a new list, so later changes to either provider's list do not reach
                // the other; the provider objects inside are shared.
                mPartProviders = new List<ICrProviderLocal>(cTrans.PartProviders);
            }
        }
    }
}
