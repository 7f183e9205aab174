/*
 * Groups the factories that build provider objects for one query view. The constructor creates
 * each factory once from the given query view, and the getters return those shared instances. The
 * dimension member factory and the data cell factory are built on top of the measure factory (the
 * first also on the dimension factory), so those two must be created after it. The attribute
 * member factory is created anew on each request, and the tuple factory is one static instance.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.provider.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.rs;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.poly.provider.factory
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.api.factory.IPolyMultiFactory"
	})]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/MokuAttribute;Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTuple;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCell;>;")]
	public partial class MokuMultiFactory : Object, IPolyMultiFactory
	{
		// Measure factory, which is also handed to the dimension member factory and the data cell
		// factory.
		private MokuMeasureFactory measureFactory;

		// Dimension factory, which is also handed to the dimension member factory.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuDimensionFactory dimensionFactory;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuAttributeFactory attributeFactory;

		// Dimension member factory built from the measure and dimension factories instead of from
		// the query view.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/bics/poly/provider/factory/MokuDimensionMemberFactory<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;>;")]
		private MokuDimensionMemberFactory dimensionMemberFactory;

		// Connection callback object built from the query view; it is returned as
		// IPolyConnectionCallback.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuConnectionCallbackFactory connectionCallbacksFactory;

		// Data cell factory that depends on the measure factory.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuDataCellFactory dataCellFactory;

		// Ancillary info-object factory built from the query view.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuInfoObjectAncillaryFactory ancillaryFactory;

		[LineNumberTable(new byte[]
		{
			159,
			182,
			104,
			108,
			108,
			108,
			119,
			108,
			113,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuMultiFactory(MokuQueryView qv)
		{
			this.measureFactory = new MokuMeasureFactory(qv);
			this.dimensionFactory = new MokuDimensionFactory(qv);
			this.attributeFactory = new MokuAttributeFactory(qv);
			// Must follow the two lines above, because it takes the measure and dimension
			// factories they create.
			this.dimensionMemberFactory = new MokuDimensionMemberFactory(this.measureFactory, this.dimensionFactory);
			this.connectionCallbacksFactory = new MokuConnectionCallbackFactory(qv);
			// Must follow the measure factory's creation, which it takes as its input.
			this.dataCellFactory = new MokuDataCellFactory(this.measureFactory);
			this.ancillaryFactory = new MokuInfoObjectAncillaryFactory(qv);
		}

		[Signature("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMeasureFactory<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
		public virtual IPolyMeasureFactory getMeasureFactory()
		{
			return this.measureFactory;
		}

		[Signature("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyDimensionFactory<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/MokuAttribute;>;")]
		public virtual IPolyDimensionFactory getDimensionFactory()
		{
			return this.dimensionFactory;
		}

		[Signature("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyAttributeFactory<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/MokuAttribute;>;")]
		public virtual IPolyAttributeFactory getAttributeFactory()
		{
			return this.attributeFactory;
		}

		[Signature("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMemberFactoryForAttributes<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/MokuAttribute;Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		[LineNumberTable(67)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyMemberFactoryForAttributes getAttributeMemberFactory()
		{
			// A new factory on each call, with no query view passed in, unlike the cached
			// factories.
			return new MokuAttributeMemberFactory();
		}

		[Signature("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMemberFactoryForDimensions<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;>;")]
		public virtual IPolyMemberFactoryForDimensions getDimensionMemberFactory()
		{
			return this.dimensionMemberFactory;
		}

		[Signature("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyTupleFactory<Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTuple;>;")]
		[LineNumberTable(77)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyTupleFactory getTupleFactory()
		{
			// The same static instance is returned for every multi-factory.
			return MokuTupleFactory.INSTANCE;
		}

		[Signature("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyDataCellFactory<Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCell;>;")]
		public virtual IPolyDataCellFactory getDataCellFactory()
		{
			return this.dataCellFactory;
		}

		public virtual IPolyConnectionCallback getConnectionCallbacksFactory()
		{
			// Returns the callback object created in the constructor, not a factory that makes
			// callbacks.
			return this.connectionCallbacksFactory;
		}

		public virtual IPolyInfoObjectAncillaryFactory getInfoObjectAncillaryFactory()
		{
			return this.ancillaryFactory;
		}
	}
}
