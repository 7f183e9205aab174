/*
 * Connects the generic query model to a request and response format. Its type parameters fix the
 * result set request type, the member request type, and the response type, which must be an
 * IConnResultResponse. The two newRequest overloads convert member and result set requests into
 * these formats. newRsObjFactories takes a request of the type returned by the result set
 * overload, together with its response, and produces factories for members, tuples and data cells.
 * All generics appear only in Signature attributes, so the C# methods use object and raw
 * interfaces.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api
{
	[IKVM.Attributes.Signature("<RequestResultSetT:Ljava/lang/Object;RequestMemberT:Ljava/lang/Object;ResponseT::Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;>Ljava/lang/Object;")]
	public interface IPipe {
		 
		/// <summary>
		/// Wraps a multi factory into a simple object factory that carries the same seven type
		/// parameters, from MeasureT through DataCellT.
		/// </summary>
		[IKVM.Attributes.Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeSimpleObjectFactory newSimplePipeFactory(dramevel.ip.bi.bics.poly.api.factory.IPolyMultiFactory ipmf);

		 
		/// <summary>
		/// The two newRequest overloads differ only by parameter type, so a bare null argument
		/// would be ambiguous in C# without a cast.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/request/member/IPolyMemberRequest;)TRequestMemberT;")]
		object newRequest(dramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest ipmr);

		 
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;)TRequestResultSetT;")]
		object newRequest(dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest iprsr);

		 
		/// <summary>
		/// The first argument is typed object but must be a RequestResultSetT, as returned by the
		/// result set overload of newRequest. The response must be a ResponseT, and the result set
		/// factory supplies the element types of the container.
		/// </summary>
		[IKVM.Attributes.Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(TRequestResultSetT;TResponseT;Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeResultSetFactory<TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)Lcom/sap/ip/bi/bics/poly/pipe/api/IPipeRsObjFactoryContainer<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		dramevel.ip.bi.bics.poly.pipe.api.IPipeRsObjFactoryContainer newRsObjFactories(object o, dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse icrr, dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeResultSetFactory iprsf);
	}
}
