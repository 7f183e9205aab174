/*
 * Holds a pipe object factory and, when asked, wraps the members and root nodes collected by its
 * AbstractPipeMemberFiller base into a PipeMemberCollection bound to a given result set state. The
 * Signature attributes keep the Java generic types. There are four type parameters, for dimension,
 * drillable member, attribute and attribute member, and the base class is parameterized with three
 * of them.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.memberFiller
{
    using IKVM.Attributes;
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.bics.poly.api.response.member;
    using dramevel.ip.bi.bics.poly.api.response.resultSet;
    using dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;
    using dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.collection;
    
    [Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/memberFiller/AbstractPipeMemberFiller<TDimensionT;TMemberT;TAttributeMemberT;>;")]
    public class PipeMemberFiller : AbstractPipeMemberFiller
    {
        /// <summary>
        /// Marked private and final, so it is set once by the constructor and not reassigned
        /// afterwards.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final), Signature("Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;")]
        private IPipeObjectFactory factory;

        [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;)V"), LineNumberTable(new byte[] {
            159, 161, 104, 103})]
        public PipeMemberFiller(IPipeObjectFactory factory)
        {
            this.factory = factory;
        }

        /// <summary>
        /// According to the signature, the returned collection holds elements of type MemberT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/poly/api/response/resultSet/PolyResultSetState;)Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<TMemberT;>;"), LineNumberTable(25)]
        public override IPolyMemberCollection createMemberCollection(PolyResultSetState state)
        {
            // members and rootNodes are inherited from the base filler. Each call builds a new
            // collection over them with the state that was passed in.
            return new PipeMemberCollection(this.members, this.rootNodes, state);
        }
    }
}
