/*
 * Adapts an IPipeResultSetFactory to the IPipeRsObjFactoryContainer interface. Each request for a
 * tuple, member or data cell collection factory is passed straight to the matching default-factory
 * method of the wrapped factory. The wrapped factory is fixed at construction and kept for the
 * object's whole life. Nothing is cached here, so every call asks the wrapped factory again and
 * returns whatever it produces.
 */
using System;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory
{
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.poly.pipe.api.IPipeRsObjFactoryContainer" }), IKVM.Attributes.Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/api/IPipeRsObjFactoryContainer<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
	public class PipeRsObjectFactoryDefault : java.lang.Object, dramevel.ip.bi.bics.poly.pipe.api.IPipeRsObjFactoryContainer
	{
		// The only state; it is set once by the constructor and read by all three factory methods.
		[IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeResultSetFactory<TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;"), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeResultSetFactory rsFactory;
		// rsFactory must not be null, since each factory method calls it without a check.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] { 159, 162, 104, 103 }), IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeResultSetFactory<TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)V")]
		public PipeRsObjectFactoryDefault(dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeResultSetFactory rsFactory) : base()
		{
			this.rsFactory = rsFactory;
		}
		// Delegates to newDefaultTupleCollectionFactory; the local variable only holds the result
		// before it is returned.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] { 159, 168, 108 }), IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeTupleCollectionFactory<TTupleT;>;")]
		public virtual dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeTupleCollectionFactory newTupleFactory()
		{
			dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeTupleCollectionFactory pipeTupleCollectionFactory = this.rsFactory.newDefaultTupleCollectionFactory();
			return pipeTupleCollectionFactory;
		}
		// Delegates to newDefaultMemberCollectionFactory, which yields a factory typed over both
		// drillable and attribute members.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeMemberCollectionFactory<TMemberT;TAttributeMemberT;>;"), IKVM.Attributes.LineNumberTable(32)]
		public virtual dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeMemberCollectionFactory newMemberFactory()
		{
			return this.rsFactory.newDefaultMemberCollectionFactory();
		}
		// Delegates to newDefaultDataCellListFactory; the returned factory builds lists of data
		// cells.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeDataCellListFactory<TDataCellT;>;"), IKVM.Attributes.LineNumberTable(37)]
		public virtual dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeDataCellListFactory newDataCellFactory()
		{
			return this.rsFactory.newDefaultDataCellListFactory();
		}
	}
}
