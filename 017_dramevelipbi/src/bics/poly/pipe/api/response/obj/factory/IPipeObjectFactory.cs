/*
 * Object factory for the pipe, generic over seven types from MeasureT to DataCellT. It hands out
 * connection-level factories keyed by the query object they serve: member factories per dimension
 * or for measures, attribute member factories per attribute, data cell factories per measure, and
 * query id factories. Result set and member collection factories receive it from
 * IPipeResponseFactoryContainer. It links back both to a simple object factory and to an
 * IPolyMultiFactory over the same types.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory {
    
    using System;
    
    
    [global::IKVM.Attributes.SignatureAttribute("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;")]
    public interface IPipeObjectFactory {
        
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeSimpleObjectFactory getSimpleObjectFactory();
        
        /// <summary>
        /// Built per dimension and per IPolyDrillableProperties. The resulting factory yields
        /// MemberT, the same member type that newMemberFactoryForMeasures yields, so measures and
        /// dimension members share one member type.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(TDimensionT;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillableProperties;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForDimension<TMemberT;>;")]
        global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForDimension newMemberFactoryForDimensions(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, global::dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties ipdp);
        
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillableProperties;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForMeasures<TMemberT;>;")]
        global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForMeasures newMemberFactoryForMeasures(global::dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties ipdp);
        
        /// <summary>
        /// Each attribute gets its own factory producing AttributeMemberT; the two allocate methods
        /// below return arrays of this same type.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(TAttributeT;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForAttributes<TAttributeMemberT;>;")]
        global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForAttributes newAttributeMemberFactory(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute ipa);
        
        /// <summary>
        /// This overload takes an explicit PolyValueType; the one-argument form below takes only
        /// the measure.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDataCellFactory<TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnDataCellFactory newDataCellFactory(global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure ipm, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType pvt);
        
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDataCellFactory<TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnDataCellFactory newDataCellFactory(global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure ipm);
        
        /// <summary>
        /// Accepts a list whose elements are any IPolyQueryId subtype; the factory it returns is
        /// not typed by any of this interface's parameters.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;>;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnQueryIdFactory;")]
        global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnQueryIdFactory newQueryIdFactory(global::java.util.List l);
        
        /// <summary>
        /// Generic code cannot create an array of the parameter type AttributeMemberT directly, so
        /// one- and two-dimensional arrays of that type come from these two methods.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(I)[[TAttributeMemberT;")]
        global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember[][] allocateAttributeMemberArray2d(int i);
        
        [global::IKVM.Attributes.SignatureAttribute("(I)[TAttributeMemberT;")]
        global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember[] allocateAttributeMemberArray(int i);
        
        /// <summary>
        /// Returns the multi factory over the same seven types, which is the kind of argument
        /// IPipeResponseFactoryContainer.newPipeConnection expects.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.api.factory.IPolyMultiFactory getPolyFactory();
    }
}
