/*
 * Wraps one dimension object from a JSON result set and builds the readers for its members and
 * attributes. newMemberFactory picks a hierarchy-aware member factory or a flat one, depending on
 * whether the supplied member factory has a hierarchy. getAttributes wraps each entry of the
 * dimension's Attributes array.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet {
    using dramevel.ip.bi.bics.json.api;
    using dramevel.ip.bi.bics.poly.api.query.member.drillable;
    using dramevel.ip.bi.bics.poly.conn.api.factory;
    using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
    using ikvm.@internal;
    using ikvm.runtime;
    using IKVM.Attributes;
    using IKVM.Runtime;
    [Implements(new string[] {"dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsDimension"})]
    public class InaRsDimension : AbstractInaRsDrillable, IConnRsDimension {
        public InaRsDimension(IJsonObject dimension, InaRsNodePropertiesFactory parentIndicesFactory) : base(dimension) {
            this.parentIndicesFactory = parentIndicesFactory;
        }
        [Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>(Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForDimension<TT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForAttributeMembers<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDrillableMemberFactory<TT;>;")]
        public virtual IConnRsDrillableMemberFactory newMemberFactory(IConnMemberFactoryForDimension memberFactory, IConnMemberFactoryForAttributeMembers attributeMemberFactory) {
            // The value factory built here without node properties is used only in the flat case;
            // the hierarchy branch replaces it.
            var valueFactory = newMemberValueFactory((IConnPresentationFactory)memberFactory);
            if (memberFactory.hasHierarchy()) {
                // The same node properties object goes to both the value factory and the hierarchy
                // member factory, so both read one shared set of node properties.
                var nodeProperties = parentIndicesFactory.getNodeProperties();
                valueFactory = newMemberValueFactory((IConnPresentationFactory)memberFactory, nodeProperties);
                return new InaRsMemberFactoryForDimensionHierarchies(valueFactory, nodeProperties, memberFactory, attributeMemberFactory);
            }
            return new InaRsMemberFactoryForDimensions(valueFactory, memberFactory, attributeMemberFactory);
        }
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsAttribute;>;")]
        public virtual java.util.List getAttributes() {
            var attributes = dimension.getJSONArray("Attributes");
            // The list is sized to the array length and filled in array order. A new list is built
            // on each call, and an empty array gives an empty list.
            var result = new java.util.ArrayList(attributes.length());
            for (var index = 0; index < attributes.length(); index++) {
                result.add(new InaRsAttribute(attributes.getJSONObject(index)));
            }
            return result;
        }
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private InaRsNodePropertiesFactory parentIndicesFactory;
    }
}
