/*
 * Wraps a provider-side hierarchy node as a design-time characteristic member. Questions about
 * node type, children, parent, level and child count go to the wrapped provider node. Any provider
 * objects that come back are mapped to consumer objects held by the owning hierarchy. That
 * hierarchy supplies the characteristic for the base class and acts as the lookup for node types,
 * levels and node wrappers. Names and identifiers are built by serializing their parts with
 * ComponentSerializer, and the global identifier is cached after it is first built.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.@base.application.@base;
using ComponentSerializer = dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer;
using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy
{
    [IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode" })]
    public partial class DtNode : DtCharacteristicMember, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode
    {
        // Looks the consumer node type up by name: the provider node type's name is the key into
        // the hierarchy's node-type map, and the value found is cast to DtNodeType.
        public virtual DtNodeType getNodeType()
        {
            IProviderDtNodeType providerNodeType = ((IProviderDtNode)providerObject).getNodeType();
            return (DtNodeType)hierarchy.getNodeTypes().get(providerNodeType.getName());
        }


        // The drill level goes unchanged to the provider, and the hierarchy converts the provider
        // nodes it returns into consumer members.
        public virtual IUnmodifiableList/*<DtCharacteristicMember>*/ getChildren(int drillLevel)
        {
            java.util.List providerChildren = ((IProviderDtNode)providerObject).getChildren(drillLevel);
            // A null and an empty provider result are treated alike, so the caller gets an empty
            // unmodifiable list rather than null.
            if (providerChildren == null || providerChildren.size() == 0)
                return ModifiableList.createEmptyUnmodifiableList();
            return hierarchy.getNodesFromProviderNodes(providerChildren);
        }


        public virtual DtNode getParent()
        {
            IProviderDtNode providerParent = ((IProviderDtNode)providerObject).getParent();
            if (providerParent == null)
                return null;
            // The parent goes in a one-element list because the hierarchy converts lists of
            // provider nodes, and element 0 of the result is the parent's wrapper.
            return (DtNode)hierarchy.getNodesFromProviderNodes(java.util.Collections.singletonList(providerParent)).get(0);
        }


        public override IDtNode getNode()
        {
            return this;
        }


        // Scans the hierarchy's levels for the one wrapping this node's provider level and returns
        // null if none matches.
        public virtual DtLevel getLevel()
        {
            IProviderDtLevel providerLevel = ((IProviderDtNode)providerObject).getLevel();
            java.util.Iterator iter = hierarchy.getLevels().iterator();
            while (iter.hasNext())
            {
                DtLevel level = (DtLevel)iter.next();
                // Matching is by reference identity with the provider level, not by name, and the
                // first match wins.
                if (level.getProviderLevel() == providerLevel)
                    return level;
            }
            return null;
        }


        // Owning hierarchy, set once in the constructor, and used to resolve node types, levels
        // and related nodes.
        private DtHierarchy hierarchy;

        // The base class gets the hierarchy's characteristic, so every node of one hierarchy
        // belongs to the same characteristic.
        internal DtNode(DtHierarchy pHierarchy, IProviderDtNode providerNode)
            : base(pHierarchy.getCharacteristic(), providerNode)
        {
            hierarchy = pHierarchy;
        }


        public virtual IDtHierarchy getHierarchy()
        {
            return hierarchy;
        }


        public virtual string getNodeName()
        {
            // Serializes two parts in order: the node type name, then this member's name.
            return ComponentSerializer.serialize(getNodeType().getName(), getName());
        }


        public override string getGlobalMemberIdentifier()
        {
            // Built on first call and reused afterwards. Its four parts are, in order: the
            // hierarchy-node member type name, the characteristic name, the node type name and the
            // member name.
            if (globalIdentifier == null)
            {
                globalIdentifier = ComponentSerializer.serialize(new string[]{MemberType.HIERARCHY_NODE.getName(),
                                                                             getInfoObject().getName(),
                                                                             getNodeType().getName(),
                                                                             getName()});
            }
            return globalIdentifier;
        }


        public virtual int getChildrenCount()
        {
            // Asks the provider for the count directly rather than fetching and counting the
            // children.
            return ((IProviderDtNode)providerObject).getChildrenCount();
        }


        /// <returns>Representation: IUnmodifiableList/*<DtCharacteristicMember>*/</returns>
        public virtual IUnmodifiableList getChildren()
        {
            // Drill level 1 requests the children one level below this node.
            return getChildren(1);
        }


        public virtual bool hasParent()
        {
            return ((IProviderDtNode)providerObject).hasParent();
        }


        // For each attribute the node type requests, appends ", text: value" when this node has a
        // member for that attribute. For example, attributes "Color" (member showing "Red") and
        // "Size" (no member) append ", Color: Red".
        protected internal override void getAttributeDisplayString(BiStringBuilder stringBuilder)
        {
            DtRequestedAttributes memberAttributes = getNodeType().getMemberAccessAttributes();
            java.util.Iterator iter = memberAttributes.iterator();
            while (iter.hasNext())
            {
                IDtAttribute attribute = (IDtAttribute)iter.next();
                DtAttributeMember attributeMember = getAttributeMember(attribute);
                if (attributeMember != null)
                {
                    stringBuilder.append(", ").append(attribute.getText()).append(": ").append(attributeMember.getDisplayString());
                }
            }
        }


        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual IDtNodeType __n874e40f1dde533ea75099b91()
        {
            return getNodeType();
        }


        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual IDtNode __nc97262c1fea81f9005de3606()
        {
            return getParent();
        }


        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual IDtNode __ne44d2f208235baf49a86028e()
        {
            return getNode();
        }


        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual IDtLevel __nb354d1d44e4c676c33199c62()
        {
            return getLevel();
        }


        // The explicit interface members below forward through the public __n methods, so
        // overrides of the public methods also apply through the interface.
        IDtLevel IDtNode.getLevel()
        {
            return this.__nb354d1d44e4c676c33199c62();
        }


        IDtNodeType IDtNode.getNodeType()
        {
            return this.__n874e40f1dde533ea75099b91();
        }


        IDtNode IDtNode.getParent()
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
    }
}
