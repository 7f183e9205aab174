/*
 * Acts as a single-constant enum service that builds the objects of the response pipeline: object
 * factories, member-collection and result-set factories, and pipe connections. Each factory method
 * constructs a new object from its arguments, or calls
 * PipeMemberCollectionFactory.newInstanceForMemberFetch, and keeps no state, so the shared
 * INSTANCE can serve every caller. Construction starts with the static field initializer creating
 * INSTANCE, and the static constructor then places it into Enum_values, the array behind values().
 */
using System;

namespace dramevel.ip.bi.bics.poly.pipe.impl.conn
{
	public sealed class PipeResponseFactoryContainer : java.lang.Enum, dramevel.ip.bi.bics.poly.pipe.api.response.IPipeResponseFactoryContainer, dramevel.ip.bi.bics.poly.api.service.IPolyService
	{
		/// <summary>
		/// Created by the field initializer, which C# runs before the static constructor body, so
		/// Enum_values later receives a non-null INSTANCE.
		/// </summary>
		internal static readonly PipeResponseFactoryContainer instance = new PipeResponseFactoryContainer("INSTANCE", 0);
		
		/// <summary>
		/// The only value of this enum and the way callers reach the service.
		/// </summary>
		public static PipeResponseFactoryContainer INSTANCE
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return instance;
			}
			
		}
		
		/// <summary>
		/// Wraps the simple factory in a new PipeFactoryOfObjectFactories on each call; the result
		/// is not cached or shared.
		/// </summary>
		[IKVM.Attributes.Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		public dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory newPipeFactory(dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeSimpleObjectFactory simplePipeFactory)
		{
			return new dramevel.ip.bi.bics.poly.pipe.impl.response.obj.factory.PipeFactoryOfObjectFactories(simplePipeFactory);
		}
		
		/// <summary>
		/// Delegates to PipeMemberCollectionFactory.newInstanceForMemberFetch, so the collection it
		/// returns is set up for member fetches. Its return type is the concrete
		/// PipeMemberCollectionFactory; the explicit interface method below hands out the same
		/// result under IPipeMemberCollectionFactory.
		/// </summary>
		[IKVM.Attributes.Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>(Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillablePropertiesContainer;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeDimensionContainer<TDimensionT;>;)Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/PipeMemberCollectionFactory<TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;>;")]
		public dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.PipeMemberCollectionFactory newMemberCollectionFactory(dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillablePropertiesContainer drillablePropertiesContainer, dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse response, dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory connFactory, dramevel.ip.bi.bics.poly.pipe.api.response.IPipeDimensionContainer dimensionContainer)
		{
			return dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.PipeMemberCollectionFactory.newInstanceForMemberFetch(drillablePropertiesContainer, response, connFactory, dimensionContainer);
		}
		
		/// <summary>
		/// Builds a new PipeResultSetFactory from the request, the raw response, the object factory
		/// and the dimension container, in that order, on each call.
		/// </summary>
		[IKVM.Attributes.Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeDimensionContainer<TDimensionT;>;)Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeResultSetFactory<TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		public dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeResultSetFactory newResultSetFactory(dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest polyRequest, dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse rawResponse, dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory pipeFactory, dramevel.ip.bi.bics.poly.pipe.api.response.IPipeDimensionContainer dimensionContainer)
		{
			return new dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.PipeResultSetFactory(polyRequest, rawResponse, pipeFactory, dimensionContainer);
		}
		
		/// <summary>
		/// Private by default, so the field initializer is the only place an instance is made.
		/// </summary>
		PipeResponseFactoryContainer(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Full connections are built as PipeConnectionWithStatistics. The base variant below
		/// returns a PipeConnectionBase, which takes no multi-factory.
		/// </summary>
		[IKVM.Attributes.Signature("<RequestResultSetT:Ljava/lang/Object;RequestMemberT:Ljava/lang/Object;ResponseT::Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/poly/api/connection/resource/IPolyConnectionResource;Lcom/sap/ip/bi/bics/poly/conn/api/conn/IConnection<TRequestResultSetT;TRequestMemberT;TResponseT;>;Lcom/sap/ip/bi/bics/poly/pipe/api/IPipe<TRequestResultSetT;TRequestMemberT;TResponseT;>;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnection<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		public dramevel.ip.bi.bics.poly.api.connection.IPolyConnection newPipeConnection(dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource connectionResource, dramevel.ip.bi.bics.poly.conn.api.conn.IConnection connection, dramevel.ip.bi.bics.poly.pipe.api.IPipe pipe, dramevel.ip.bi.bics.poly.api.factory.IPolyMultiFactory polyFactory)
		{
			return new PipeConnectionWithStatistics(connectionResource, connection, pipe, polyFactory);
		}
		
		/// <summary>
		/// Needs only the resource, the connection and the pipe; it suits callers that do not need
		/// the factory-based full connection.
		/// </summary>
		[IKVM.Attributes.Signature("<RequestResultSetT:Ljava/lang/Object;RequestMemberT:Ljava/lang/Object;ResponseT::Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;>(Lcom/sap/ip/bi/bics/poly/api/connection/resource/IPolyConnectionResource;Lcom/sap/ip/bi/bics/poly/conn/api/conn/IConnection<TRequestResultSetT;TRequestMemberT;TResponseT;>;Lcom/sap/ip/bi/bics/poly/pipe/api/IPipe<TRequestResultSetT;TRequestMemberT;TResponseT;>;)Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnectionBase;")]
		public dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionBase newPipeConnectionBase(dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource connectionResource, dramevel.ip.bi.bics.poly.conn.api.conn.IConnection connection, dramevel.ip.bi.bics.poly.pipe.api.IPipe pipe)
		{
			return new PipeConnectionBase(connectionResource, connection, pipe);
		}
		
		/// <summary>
		/// Runs after the instance field initializer, so INSTANCE is already set when the array is
		/// built.
		/// </summary>
		static PipeResponseFactoryContainer()
		{
			Enum_values = new PipeResponseFactoryContainer[]{INSTANCE};
		}

		/// <summary>
		/// Returns a copy each time, so callers cannot change Enum_values through it.
		/// </summary>
		public static PipeResponseFactoryContainer[] values()
		{
			PipeResponseFactoryContainer[] copy = new PipeResponseFactoryContainer[Enum_values.Length];
			java.lang.System2.arraycopy(Enum_values, 0, copy, 0, Enum_values.Length);
			return copy;
		}

		/// <summary>
		/// Looks the constant up by name through java.lang.Enum.valueOf; any name other than
		/// "INSTANCE" throws IllegalArgumentException.
		/// </summary>
		public static PipeResponseFactoryContainer valueOf(string name)
		{
			return (PipeResponseFactoryContainer)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PipeResponseFactoryContainer).TypeHandle), name);
		}
		
		/// <summary>
		/// Satisfies the interface method by forwarding to the public overload, which returns the
		/// concrete type.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeMemberCollectionFactory dramevel.ip.bi.bics.poly.pipe.api.response.IPipeResponseFactoryContainer.newMemberCollectionFactory(dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillablePropertiesContainer drillablePropertiesContainer, dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse response, dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory connFactory, dramevel.ip.bi.bics.poly.pipe.api.response.IPipeDimensionContainer dimensionContainer)
		{
			return newMemberCollectionFactory(drillablePropertiesContainer, response, connFactory, dimensionContainer);
		}
		
		/// <summary>
		/// Filled only by the static constructor and read by values().
		/// </summary>
		private static PipeResponseFactoryContainer[] Enum_values;

	}
}
