/*
 * Extends a hierarchy node so that it also acts as a structure member, adding an optional key
 * figure and an integer id. The constructor reads the key figure from the provider object, which
 * must also implement IProviderDtStructureMember. It then takes a fresh id from the structure, so
 * each construction uses up one id. The explicit interface members at the end forward to the same
 * public __n methods that DtNode uses, plus one for the key figure.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy
{
    [IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtStructureNode", "dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtStructureMemberInternal" })]
    public partial class DtStructureNode : DtNode, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtStructureNode, IDtStructureMemberInternal
    {
        // Null when the provider member has no key figure, and hasKeyFigure reports exactly that.
        private DtKeyFigure keyFigure;

        // Assigned from the structure at construction and never changed afterwards.
        private int internalId;

        public DtStructureNode(DtStructure structure, DtHierarchy hierarchy, IProviderDtNode providerMember)
            : base(hierarchy, providerMember)
        {
            // providerObject is set by the base constructor, so it can be read here. The cast
            // fails with an exception if the provider node is not also a provider structure
            // member.
            IProviderDtKeyFigure providerKeyFigure = ((IProviderDtStructureMember)providerObject).getKeyFigure();
            if (providerKeyFigure != null)
                this.keyFigure = new DtKeyFigure(providerKeyFigure);
            // Each new wrapper draws a new id, so wrapping the same provider node twice gives two
            // different ids.
            this.internalId = structure.getNewMemberId();
        }


        public virtual DtKeyFigure getKeyFigure()
        {
            return keyFigure;
        }


        public virtual bool hasKeyFigure()
        {
            // Same result as keyFigure != null.
            if (keyFigure != null)
                return true;
            return false;
        }


        public virtual int getInternalId()
        {
            return internalId;
        }


        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtKeyFigure __n901e2bec13811caa529df7ff()
        {
            return getKeyFigure();
        }


        // These explicit implementations repeat DtNode's forwarding for this class's interfaces,
        // each going through the public __n methods so virtual overrides still apply.
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtLevel dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode.getLevel()
        {
            return this.__nb354d1d44e4c676c33199c62();
        }


        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNodeType dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode.getNodeType()
        {
            return this.__n874e40f1dde533ea75099b91();
        }


        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode.getParent()
        {
            return this.__nc97262c1fea81f9005de3606();
        }


        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember.getInfoObject()
        {
            // Casts the base class result to the characteristic interface that
            // IDtCharacteristicMember declares.
            return (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic)((DtCharacteristicMember)this).__n39dcf82789b5465d2b75d667();
        }


        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember.getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute a)
        {
            return this.__nfe4edaa5ec7c963f44d48251(a);
        }


        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember.getNode()
        {
            return this.__ne44d2f208235baf49a86028e();
        }


        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember.getInfoObject()
        {
            return ((DtCharacteristicMember)this).__n39dcf82789b5465d2b75d667();
        }


        // Exposes the key figure through IDtStructureMember, so it is null when the provider
        // member has none.
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtKeyFigure dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructureMember.getKeyFigure()
        {
            return this.__n901e2bec13811caa529df7ff();
        }
    }
}
