/*
 * Turns the drillables of a connector result response into one member collection, axis by axis.
 * newMemberCollection walks every PolyAxis value and announces each axis and its drillable count
 * to a member filler. For each drillable it then builds a type-specific member factory, asks the
 * drillable for a member container, and feeds that container's members and root nodes to the
 * filler. Measure structures and dimensions get different factories, each configured with the
 * drillable properties assigned to the matching poly object. The two static creators differ only
 * in the filler they install, and the filler is the only collaborator whose state the walk builds
 * up.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory
{
	using java.lang;
	using java.util;
	using System.Runtime.CompilerServices;

	using dramevel.ip.bi.bics.poly.api;
	using dramevel.ip.bi.bics.poly.api.query.infoObject;
	using dramevel.ip.bi.bics.poly.api.query.member.attribute;
	using dramevel.ip.bi.bics.poly.api.query.member.drillable;
	using dramevel.ip.bi.bics.poly.api.request;
	using dramevel.ip.bi.bics.poly.api.request.@base;
	using dramevel.ip.bi.bics.poly.api.response.member;
	using dramevel.ip.bi.bics.poly.api.util;
	using dramevel.ip.bi.bics.poly.conn.api.factory;
	using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
	using dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;
	using dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory;
	using dramevel.ip.bi.bics.poly.pipe.api.response;
	using dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.collection;
	using dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.memberFiller;

	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;

	[Implements(new string[] { "dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeMemberCollectionFactory" }), Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeMemberCollectionFactory<TMemberT;TAttributeMemberT;>;")]
	public class PipeMemberCollectionFactory : Object, IPipeMemberCollectionFactory
	{
		// Maps a dimension or the measure structure to the drillable properties used to configure
		// its member factory.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyDrillablePropertiesContainer drillablePropertiesContainer;

		// Connector result response, read for its axes and for the state handed to the finished
		// collection.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IConnResultResponse response;

		// Receives the enterAxis, addMembers and addRootNodes calls during the walk and builds the
		// final collection; which implementation is used depends on the static creator.
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/memberFiller/IPipeMemberFiller<TDimensionT;TMemberT;TAttributeMemberT;>;")]
		private IPipeMemberFiller memberFiller;

		// Creates the member factories for measures and dimensions and, through its poly factory,
		// provides the measure structure.
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;")]
		private IPipeObjectFactory factory;

		// Resolves a connector dimension id to its poly dimension.
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeDimensionContainer<TDimensionT;>;")]
		private IPipeDimensionContainer dimensionContainer;

		// Calls the filler in a fixed order: enterAxis once per axis, then addMembers and
		// addRootNodes for each drillable of that axis, and createMemberCollection last. Axes
		// missing from the response or without drillables are still entered with a count of zero,
		// so the filler sees every axis.
		[Signature("()Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<TMemberT;>;"), LineNumberTable(new byte[] { 15, 116, 110, 103, 109, 133, 105, 108, 109, 133, 115, 124, 111, 105, 105, 103, 147, 109, 242, 56, 233, 52, 235, 87 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyMemberCollection newMemberCollection()
		{
			PolyAxis[] polyAxisArray;
			// Axes are visited in PolyAxis declaration order, which is the order the filler
			// receives them in.
			int axisCount = (polyAxisArray = PolyAxis.values()).Length;
			for (int i = 0; i < axisCount; i++)
			{
				PolyAxis polyAxis = polyAxisArray[i];
				IConnRsAxis connRsAxis = response.getAxis(polyAxis);
				if (connRsAxis == null)
				{
					// A missing axis is entered with zero so the filler still records it.
					memberFiller.enterAxis(polyAxis, 0);
				}
				else
				{
					// newDrillables is called once per axis, and the resulting list serves both
					// the count and the loop.
					List connRsDrillables = connRsAxis.newDrillables();
					if (connRsDrillables.isEmpty())
					{
						memberFiller.enterAxis(polyAxis, 0);
					}
					else
					{
						// The count given here equals the number of drillables that are about to
						// be added for this axis.
						memberFiller.enterAxis(polyAxis, connRsDrillables.size());
						Iterator iterator = connRsDrillables.iterator();
						while (iterator.hasNext())
						{
							IConnRsDrillable connRsDrillable = (IConnRsDrillable)iterator.next();
							// The member factory depends on the drillable's type; an unsupported
							// type throws before any of its members are added.
							IConnRsDrillableMemberContainer drillableMemberContainer = newMemberFactory(connRsDrillable).newMemberContainer();
							List members = drillableMemberContainer.getMembers();
							int sizeOfRangeMembers = members.size();
							// A drillable with no members makes the whole result empty, discarding
							// whatever the filler already gathered. Example: the first axis is
							// missing and the second has two drillables with 3 and 0 members. The
							// filler then gets enterAxis(first, 0), enterAxis(second, 2) and one
							// addMembers call with 3 members plus its root nodes, and then this
							// return fires.
							if (sizeOfRangeMembers == 0)
							{
								return PipeMemberCollectionEmpty.emptyMemberCollection(response.getState());
							}
							// For each drillable, members are added before root nodes.
							memberFiller.addMembers(members);
							memberFiller.addRootNodes(drillableMemberContainer.getRootNodes());
						}
					}
				}
			}
			// Reached only when every drillable on every axis had at least one member.
			return memberFiller.createMemberCollection(response.getState());
		}

		// Creator for result fetches; it installs a PipeMemberFillerRs built without arguments.
		[MethodImpl(MethodImplOptions.NoInlining), Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>(Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillablePropertiesContainer;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeDimensionContainer<TDimensionT;>;)Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/PipeMemberCollectionFactory<TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;>;"), LineNumberTable((ushort)48)]
		public static PipeMemberCollectionFactory newInstanceForResultFetch(IPolyDrillablePropertiesContainer drillablePropertiesContainer, IConnResultResponse response, IPipeObjectFactory connFactory, IPipeDimensionContainer dimensionContainer)
		{
			return new PipeMemberCollectionFactory(drillablePropertiesContainer, response, connFactory, new PipeMemberFillerRs(), dimensionContainer);
		}

		// Stores all collaborators unchanged, with no null checks; protected so that subclasses
		// can supply their own filler.
		[LineNumberTable(new byte[] { 5, 104, 103, 103, 104, 103, 104 }), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillablePropertiesContainer;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/memberFiller/IPipeMemberFiller<TDimensionT;TMemberT;TAttributeMemberT;>;Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeDimensionContainer<TDimensionT;>;)V")]
		protected internal PipeMemberCollectionFactory(IPolyDrillablePropertiesContainer drillablePropertiesContainer, IConnResultResponse response, IPipeObjectFactory connFactory, IPipeMemberFiller memberFiller, IPipeDimensionContainer dimensionContainer)
		{
			this.drillablePropertiesContainer = drillablePropertiesContainer;
			this.response = response;
			this.memberFiller = memberFiller;
			this.factory = connFactory;
			this.dimensionContainer = dimensionContainer;
		}

		// Creator for member fetches; it installs a PipeMemberFiller built from the same object
		// factory.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort)52), Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>(Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillablePropertiesContainer;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeDimensionContainer<TDimensionT;>;)Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/PipeMemberCollectionFactory<TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;>;")]
		public static PipeMemberCollectionFactory newInstanceForMemberFetch(IPolyDrillablePropertiesContainer drillablePropertiesContainer, IConnResultResponse response, IPipeObjectFactory connFactory, IPipeDimensionContainer dimensionContainer)
		{
			return new PipeMemberCollectionFactory(drillablePropertiesContainer, response, connFactory, new PipeMemberFiller(connFactory), dimensionContainer);
		}

		// Tests for a measure structure before a dimension, so a drillable implementing both
		// interfaces is treated as a measure structure. Any other type throws
		// IllegalArgumentException.
		[Signature("(Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDrillable;)Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDrillableMemberFactory<TMemberT;>;"), LineNumberTable(new byte[] { 42, 107, 143, 107, 103, 114, 109, 116, 145 }), MethodImpl(MethodImplOptions.NoInlining)]
		private IConnRsDrillableMemberFactory newMemberFactory(IConnRsDrillable rsDrillable)
		{
			if (rsDrillable is IConnRsMeasureStructure)
			{
				return newMeasureFactory((IConnRsMeasureStructure)rsDrillable);
			}
			if (rsDrillable is IConnRsDimension)
			{
				IConnRsDimension rsDimension = (IConnRsDimension)rsDrillable;
				// The connector id is resolved to a poly dimension, whose assigned properties
				// configure the attribute member factory.
				IPolyDimension dimension = dimensionContainer.getDimension(rsDrillable.getId());
				IPolyDrillableProperties properties = drillablePropertiesContainer.getAssignedProperties(dimension);
				// Attribute members get their own factory, built from the connector dimension's
				// attributes and handed on together with the dimension member factory.
				PipeMemberCollectionForAttributesFactory factAttriMember = new PipeMemberCollectionForAttributesFactory(dimension, rsDimension.getAttributes(), factory, properties);
				return newDimensionMemberFactory((IConnRsDimension)rsDrillable, dimension, factAttriMember);
			}
			throw Throwable.__unmap(new IllegalArgumentException("Drillable type is unsupported!"));
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 62, 118, 109, 109 }), Signature("(Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsMeasureStructure;)Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDrillableMemberFactory<TMemberT;>;")]
		private IConnRsDrillableMemberFactory newMeasureFactory(IConnRsMeasureStructure measureStructure)
		{
			// The measure structure comes from the poly factory, not from the connector drillable,
			// and it is the key used to look up the assigned properties.
			IPolyMeasureStructure polyMeasureStructure = factory.getPolyFactory().getMeasureFactory().getMeasureStructure();
			IPolyDrillableProperties properties = drillablePropertiesContainer.getAssignedProperties(polyMeasureStructure);
			IConnMemberFactoryForMeasures memberFactory = factory.newMemberFactoryForMeasures(properties);
			// The connector structure wraps the configured measure member factory in its own
			// member factory.
			return measureStructure.newMemberFactory(memberFactory);
		}

		[Signature("(Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDimension;TDimensionT;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForAttributeMembers<TAttributeMemberT;>;)Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDrillableMemberFactory<TMemberT;>;"), LineNumberTable(new byte[] { 56, 109, 110 }), MethodImpl(MethodImplOptions.NoInlining)]
		private IConnRsDrillableMemberFactory newDimensionMemberFactory(IConnRsDimension rsDimension, IPolyDimension polyDimension, IConnMemberFactoryForAttributeMembers factAttri)
		{
			// Looks up the properties for this dimension and pairs the resulting dimension member
			// factory with the attribute factory inside the connector dimension's member factory.
			IPolyDrillableProperties properties = drillablePropertiesContainer.getAssignedProperties(polyDimension);
			IConnMemberFactoryForDimension factDim = factory.newMemberFactoryForDimensions(polyDimension, properties);
			return rsDimension.newMemberFactory(factDim, factAttri);
		}
	}
}
