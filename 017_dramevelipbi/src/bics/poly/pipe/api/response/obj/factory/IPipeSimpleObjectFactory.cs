/*
 * Creates the concrete query and result objects (members, hierarchy nodes, attribute members and
 * data cells), each returned as its matching type parameter rather than the bound shown in the C#
 * signature. Through IConnDimensionFactory and IConnMeasureFactory it is also bound to DimensionT,
 * AttributeT and MeasureT, so one implementation covers the dimension, attribute and measure side
 * as well. IPipeResponseFactoryContainer.newPipeFactory wraps it into an IPipeObjectFactory, and
 * IPipeObjectFactory.getSimpleObjectFactory returns one of this type.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory {
    
    using System;
    
    
    /// <summary>
    /// The signature passes DimensionT and AttributeT to IConnDimensionFactory and MeasureT to
    /// IConnMeasureFactory, so the inherited interfaces are bound to the same types that this
    /// factory's own methods take and return.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.conn.api.factory.IConnDimensionFactory", "dramevel.ip.bi.bics.poly.conn.api.factory.IConnMeasureFactory" })]
    [global::IKVM.Attributes.SignatureAttribute("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<TDimensionT;TAttributeT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMeasureFactory<TMeasureT;>;")]
    public interface IPipeSimpleObjectFactory : global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnDimensionFactory, global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnMeasureFactory {
        
        // The two overloads differ only in how many strings follow ipd and o, two or six. Both end
        // with a list of any IPolyAttributeMember subtype and return MemberT.
        [global::IKVM.Attributes.SignatureAttribute("(TDimensionT;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)TMemberT;")]
        global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, object o, string s1, string s2, global::java.util.List l);
        
        [global::IKVM.Attributes.SignatureAttribute("(TDimensionT;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)TMemberT;")]
        global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, object o, string s1, string s2, string s3, string s4, string s5, string s6, global::java.util.List l);
        
        // Unlike newMember, a node also takes the hierarchy iph, an existing member ipdm, a bool
        // and two ints. The signature types ipdm as MemberT, so it must be of this factory's own
        // member type. The second overload takes eight strings instead of four.
        [global::IKVM.Attributes.SignatureAttribute("(TDimensionT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;TMemberT;ZII)TMemberT;")]
        global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newNode(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, string s1, string s2, string s3, string s4, global::java.util.List l, global::dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy iph, global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember ipdm, bool b, int i1, int i2);
        
        [global::IKVM.Attributes.SignatureAttribute("(TDimensionT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;TMemberT;ZII)TMemberT;")]
        global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newNode(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, global::java.util.List l, global::dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy iph, global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember ipdm, bool b, int i1, int i2);
        
        // The overloads take either just the attribute and o, or those plus six strings. Both
        // return AttributeMemberT, which fits the attribute member lists that newMember and
        // newNode accept.
        [global::IKVM.Attributes.SignatureAttribute("(TAttributeT;Ljava/lang/Object;)TAttributeMemberT;")]
        global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember newAttributeMember(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute ipa, object o);
        
        [global::IKVM.Attributes.SignatureAttribute("(TAttributeT;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)TAttributeMemberT;")]
        global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember newAttributeMember(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute ipa, object o, string s1, string s2, string s3, string s4, string s5, string s6);
        
        // Builds a DataCellT from a PolyValueType, a PolyValueException, o, the measure, a bool
        // and a unit definition; IPipeObjectFactory.newDataCellFactory keys its factories by the
        // same measure and optional value type.
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueException;Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;ZLcom/sap/ip/bi/bics/poly/api/query/member/measure/preexisting/IPolyUnitDefinition;)TDataCellT;")]
        global::dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell newDataCell(global::dramevel.ip.bi.bics.poly.api.types.PolyValueType pvt, global::dramevel.ip.bi.bics.poly.api.types.PolyValueException pve, object o, global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure ipm, bool b, global::dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition ipud);
        
        // Same seven-parameter multi factory type that IPipeObjectFactory.getPolyFactory returns.
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.api.factory.IPolyMultiFactory getPolyFactory();
        
        // Maps an IPolyQueryId to a string; the parameter is not generic, so any query id subtype
        // is accepted.
        string getInternalId(global::dramevel.ip.bi.bics.poly.api.query.IPolyQueryId ipqi);
    }
}
