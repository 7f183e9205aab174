/*
 * Wraps a provider structure member for design-time consumers, giving it an internal id taken once
 * at construction and a key figure wrapper built on first request. getKeyFigure caches the wrapper
 * after its first successful build, while hasKeyFigure asks the provider object directly on every
 * call.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
    public class DtStructureMember : DtCharacteristicMember, IDtStructureMemberInternal
    {
        private DtKeyFigure keyFigure;

        private int internalId;

        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtKeyFigure dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructureMember.getKeyFigure()
        {
            return getKeyFigure();
        }

        public virtual DtKeyFigure getKeyFigure()
        {
            // Only a non-null result is cached. When the provider has no key figure, keyFigure
            // stays null and the provider is queried again on each call.
            if (keyFigure == null)
            {
                IProviderDtKeyFigure providerKeyFigure = ((IProviderDtStructureMember)providerObject).getKeyFigure();
                if (providerKeyFigure != null)
                {
                    keyFigure = new DtKeyFigure(providerKeyFigure);
                }
            }
            return keyFigure;
        }

        internal DtStructureMember(DtStructure caract, IProviderDtStructureMember providerMember)
            : base(caract, providerMember)
        {
            // The id comes from caract.getNewMemberId() exactly once here, and nothing in this
            // class changes it afterwards.
            this.internalId = caract.getNewMemberId();
        }

        public virtual int getInternalId()
        {
            return internalId;
        }

        public virtual bool hasKeyFigure()
        {
            if (((IProviderDtStructureMember)providerObject).getKeyFigure() != null)
            {
                return true;
            }
            return false;
        }
    }
}
