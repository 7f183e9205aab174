/*
 * Service entry point that builds the pipe's response machinery and its connections.
 * newPipeFactory turns an IPipeSimpleObjectFactory into an IPipeObjectFactory with the same seven
 * type parameters. That factory, together with a request, a connection result response and an
 * IPipeDimensionContainer, is the input to newResultSetFactory or newMemberCollectionFactory.
 * newPipeConnection combines a connection resource, an IConnection and an IPipe with an
 * IPolyMultiFactory, such as the one IPipeObjectFactory.getPolyFactory returns, into a typed
 * IPolyConnection; newPipeConnectionBase does the same without the multi factory. The C#
 * parameters use the bound types, and the SignatureAttribute strings carry the type parameters
 * that tie the arguments together.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response {
    
    using System;
    
    
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.service.IPolyService" })]
    public interface IPipeResponseFactoryContainer : global::dramevel.ip.bi.bics.poly.api.service.IPolyService {
        
        // Per the SignatureAttribute, ipof and ipdc must share DimensionT. The returned
        // IPipeResultSetFactory keeps every object factory parameter except MeasureT, so the
        // measure type chosen here does not appear in the result set factory's type. The request
        // arrives as an IPolyResultSetRequest, whereas newMemberCollectionFactory takes an
        // IPolyDrillablePropertiesContainer.
        [global::IKVM.Attributes.SignatureAttribute("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeDimensionContainer<TDimensionT;>;)Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeResultSetFactory<TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeResultSetFactory newResultSetFactory(global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest iprsr, global::dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse icrr, global::dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory ipof, IPipeDimensionContainer ipdc);
        
        // Looser than newResultSetFactory: the signature leaves ipof's measure, tuple and data
        // cell types as wildcards and binds only the dimension, member, attribute and attribute
        // member types. The result is typed by MemberT and AttributeMemberT alone, so any object
        // factory whose dimension-side types match can be passed.
        [global::IKVM.Attributes.SignatureAttribute("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>(Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillablePropertiesContainer;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeDimensionContainer<TDimensionT;>;)Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeMemberCollectionFactory<TMemberT;TAttributeMemberT;>;")]
        global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeMemberCollectionFactory newMemberCollectionFactory(global::dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillablePropertiesContainer ipdpc, global::dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse icrr, global::dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory ipof, IPipeDimensionContainer ipdc);
        
        // Takes the simple factory and returns the full object factory over the same types,
        // MeasureT through DataCellT; IPipeObjectFactory.getSimpleObjectFactory in turn returns a
        // simple factory with those same seven parameters.
        [global::IKVM.Attributes.SignatureAttribute("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory newPipeFactory(global::dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeSimpleObjectFactory ipsof);
        
        // The signature requires ic and ip to agree on RequestResultSetT, RequestMemberT and
        // ResponseT, with ResponseT bounded by IConnResultResponse. The returned IPolyConnection
        // takes its seven query and result types from ipmf, not from the connection.
        [global::IKVM.Attributes.SignatureAttribute("<RequestResultSetT:Ljava/lang/Object;RequestMemberT:Ljava/lang/Object;ResponseT::Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;DimensionMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/poly/api/connection/resource/IPolyConnectionResource;Lcom/sap/ip/bi/bics/poly/conn/api/conn/IConnection<TRequestResultSetT;TRequestMemberT;TResponseT;>;Lcom/sap/ip/bi/bics/poly/pipe/api/IPipe<TRequestResultSetT;TRequestMemberT;TResponseT;>;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TDimensionMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnection<TMeasureT;TDimensionT;TDimensionMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.api.connection.IPolyConnection newPipeConnection(global::dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource ipcr, global::dramevel.ip.bi.bics.poly.conn.api.conn.IConnection ic, IPipe ip, global::dramevel.ip.bi.bics.poly.api.factory.IPolyMultiFactory ipmf);
        
        // Same inputs as newPipeConnection minus the multi factory; without it the result is the
        // non-generic IPolyConnectionBase, which carries none of the measure, dimension or result
        // types.
        [global::IKVM.Attributes.SignatureAttribute("<RequestResultSetT:Ljava/lang/Object;RequestMemberT:Ljava/lang/Object;ResponseT::Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;>(Lcom/sap/ip/bi/bics/poly/api/connection/resource/IPolyConnectionResource;Lcom/sap/ip/bi/bics/poly/conn/api/conn/IConnection<TRequestResultSetT;TRequestMemberT;TResponseT;>;Lcom/sap/ip/bi/bics/poly/pipe/api/IPipe<TRequestResultSetT;TRequestMemberT;TResponseT;>;)Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnectionBase;")]
        global::dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionBase newPipeConnectionBase(global::dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource ipcr, global::dramevel.ip.bi.bics.poly.conn.api.conn.IConnection ic, IPipe ip);
    }
}
