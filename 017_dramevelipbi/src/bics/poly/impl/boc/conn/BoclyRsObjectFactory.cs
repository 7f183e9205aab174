/*
 * Implements IPipeRsObjFactoryContainer by handing out the default tuple, member and data cell
 * collection factories of a wrapped IPipeResultSetFactory. It is generic over measure, dimension,
 * member, attribute, attribute member, tuple and data cell types, which carry through to the
 * wrapped factory's types. The request and response given to the constructor are stored alongside
 * it. Each factory method asks the wrapped factory again and caches nothing.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset;
using dramevel.ip.bi.bics.poly.pipe.api;
using dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory;
namespace dramevel.ip.bi.bics.poly.impl.boc.conn
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.pipe.api.IPipeRsObjFactoryContainer"
	}), Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/api/IPipeRsObjFactoryContainer<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
	public class BoclyRsObjectFactory : java.lang.Object, IPipeRsObjFactoryContainer
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IBocResultSetRequest request;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IConnResultResponse response;

		// Source of all three factories; it must not be null, because each new factory method
		// calls it directly.
		[Signature("Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeResultSetFactory<TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;"), Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPipeResultSetFactory rsFactory;

		[LineNumberTable(new byte[]
		{
			159,
			168,
			104,
			103,
			103,
			103
		}), Signature("(Lcom/sap/ip/bi/bics/poly/conn/boc/api/request/resultset/IBocResultSetRequest;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeResultSetFactory<TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)V"), MethodImpl(MethodImplOptions.NoInlining)]
		public BoclyRsObjectFactory(IBocResultSetRequest request, IConnResultResponse response, IPipeResultSetFactory rsFactory)
		{
			// All three references are kept as given, without copying or checks.
			this.request = request;
			this.response = response;
			this.rsFactory = rsFactory;
		}

		[LineNumberTable(new byte[]
		{
			159,
			176,
			108
		}), MethodImpl(MethodImplOptions.NoInlining), Signature("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeTupleCollectionFactory<TTupleT;>;")]
		public virtual IPipeTupleCollectionFactory newTupleFactory()
		{
			// Each call asks rsFactory again, so whether callers share one tuple factory depends
			// on rsFactory.
			IPipeTupleCollectionFactory result = this.rsFactory.newDefaultTupleCollectionFactory();
			return result;
		}

		[LineNumberTable(40), MethodImpl(MethodImplOptions.NoInlining), Signature("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeMemberCollectionFactory<TMemberT;TAttributeMemberT;>;")]
		public virtual IPipeMemberCollectionFactory newMemberFactory()
		{
			// Member factory typed on the member and attribute member parameters.
			return this.rsFactory.newDefaultMemberCollectionFactory();
		}

		[LineNumberTable(45), MethodImpl(MethodImplOptions.NoInlining), Signature("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeDataCellListFactory<TDataCellT;>;")]
		public virtual IPipeDataCellListFactory newDataCellFactory()
		{
			// Data cell list factory typed on the data cell parameter, passed back unchanged.
			return this.rsFactory.newDefaultDataCellListFactory();
		}
	}
}
