/*
 * Builds a result set for one request and its connection response, and exposes both of them.
 * newResultSet takes three factories whose types form a chain: a member collection factory yields
 * an IPolyMemberCollection, the tuple collection factory turns that into a PolyAxisMapList of
 * tuples, and the data cell list factory turns those tuples into cells. The newDefault methods
 * supply each of the three. The tuple factory can be given the enrichment from
 * newTupleEnrichmentForAddingMeasures through addTupleTreeEnrichment.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory {
    
    using System;
    
    
    [global::IKVM.Attributes.SignatureAttribute("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;")]
    public interface IPipeResultSetFactory {
        
        /// <summary>
        /// The tuple and data cell factories must match TupleT and DataCellT, but the member
        /// collection factory is a wildcard on both member types. Any IPipeMemberCollectionFactory
        /// is therefore accepted, not only the one newDefaultMemberCollectionFactory returns.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeMemberCollectionFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeTupleCollectionFactory<TTupleT;>;Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeDataCellListFactory<TDataCellT;>;)Lcom/sap/ip/bi/bics/poly/api/response/resultSet/IPolyResultSet<TTupleT;TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.api.response.resultSet.IPolyResultSet newResultSet(global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeMemberCollectionFactory ipmcf, global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeTupleCollectionFactory iptcf, global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeDataCellListFactory ipdclf);
        
        /// <summary>
        /// The three defaults are typed exactly by this interface's parameters, so they can be
        /// passed straight to newResultSet.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeTupleCollectionFactory<TTupleT;>;")]
        global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeTupleCollectionFactory newDefaultTupleCollectionFactory();
        
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeMemberCollectionFactory<TMemberT;TAttributeMemberT;>;")]
        global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeMemberCollectionFactory newDefaultMemberCollectionFactory();
        
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeDataCellListFactory<TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeDataCellListFactory newDefaultDataCellListFactory();
        
        /// <summary>
        /// MeasureT is a wildcard because this interface has no measure parameter; the remaining
        /// six parameters match its own.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory getPipeFactory();

        global::dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse getConnResponse();

        global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest getPolyRequest();

        /// <summary>
        /// Returns an enrichment that IPipeTupleCollectionFactory.addTupleTreeEnrichment accepts;
        /// its enrich method receives an IPipeTupleTree, whose insertMeasureStructure takes an
        /// axis, an int and a member list.
        /// </summary>
        global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTupleTreeEnrichment newTupleEnrichmentForAddingMeasures();

        /// <summary>
        /// Returns the base positioning type; to read axis or background filter details, a caller
        /// must cast to IPipeMeasurePositionOnAxis or IPipeMeasurePositionSingleBackgroundFilter.
        /// </summary>
        global::dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositioning getMeasurePositioning();
        
        /// <summary>
        /// Generic in its own MeasureT, which the caller chooses; the returned container combines
        /// that MeasureT with the six parameters of this interface.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>()Lcom/sap/ip/bi/bics/poly/pipe/api/IPipeRsObjFactoryContainer<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
        global::dramevel.ip.bi.bics.poly.pipe.api.IPipeRsObjFactoryContainer newDefaultRsObjectFactory();
    }
}
