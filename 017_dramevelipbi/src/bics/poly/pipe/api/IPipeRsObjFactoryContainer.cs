/*
 * Bundles the three factories built for reading one result set: members with their attribute
 * members, tuples, and data cells. It shares the seven type parameters of the result set pipeline,
 * kept only in Signature attributes, so each getter's C# return type is a raw factory interface.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api
{
	[IKVM.Attributes.Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;")]
	public interface IPipeRsObjFactoryContainer {
		 
		/// <summary>
		/// The member factory is typed by two parameters: the drillable member type and the
		/// attribute member type.
		/// </summary>
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeMemberCollectionFactory<TMemberT;TAttributeMemberT;>;")]
		dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeMemberCollectionFactory newMemberFactory();

		 
		/// <summary>
		/// The tuple factory is typed by TupleT alone.
		/// </summary>
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeTupleCollectionFactory<TTupleT;>;")]
		dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeTupleCollectionFactory newTupleFactory();

		 
		/// <summary>
		/// The data cell factory is typed by DataCellT alone.
		/// </summary>
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeDataCellListFactory<TDataCellT;>;")]
		dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeDataCellListFactory newDataCellFactory();
	}
}
