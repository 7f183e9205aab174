/*
 * Creates the IPolyMemberCollection typed by MemberT, the kind of collection that
 * IPipeTupleCollectionFactory reads to build tuples. AttributeMemberT appears only in the
 * interface's signature, not in its method.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory {
    
    using System;
    
    
    [global::IKVM.Attributes.SignatureAttribute("<MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>Ljava/lang/Object;")]
    public interface IPipeMemberCollectionFactory {
        
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<TMemberT;>;")]
        global::dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection newMemberCollection();
    }
}
