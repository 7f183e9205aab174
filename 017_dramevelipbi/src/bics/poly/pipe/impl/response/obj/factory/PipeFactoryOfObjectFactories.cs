/*
 * Builds the connection-side factories that turn responses into objects, such as data cells,
 * dimension, measure and attribute members, and query ids. One shared simple object factory is
 * passed in through the constructor and kept for the object's lifetime. Each `new…Factory` method
 * returns a fresh Pipe factory object that receives that same simple factory, so all of them draw
 * on one source. The array allocators and `getPolyFactory` forward through the simple factory's
 * poly multi-factory rather than building anything here.
 */
using System;
using System.Collections.Generic;

using java;

using System.Runtime.CompilerServices;
using IKVM.Attributes;

using dramevel.ip.bi.bics.poly.pipe;
using dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;

using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.attribute;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.api.types;

using dramevel.ip.bi.bics.poly.conn.api.factory;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.obj.factory
{
/// <summary>
/// The seven type parameters named in the Signature attribute are not C# generics on this class, so
/// every member takes and returns the non-generic interfaces.
/// </summary>
[Implements(new string[] {"dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory"})]
[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
public class PipeFactoryOfObjectFactories : java.lang.Object, IPipeObjectFactory
{
    // Set once in the constructor and never reassigned; it is the only state, and every factory
    // this class creates shares it.
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    [Signature("Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
    private readonly IPipeSimpleObjectFactory simplePipeFactory;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDataCellFactory<TDataCellT;>;")]
    [LineNumberTable(34)]
    public virtual IConnDataCellFactory newDataCellFactory(IPolyMeasure measure, PolyValueType valueType)
	{
		// A new `PipeDataCellFactory` is created on each call, even for the same measure and value
		// type.
		return new PipeDataCellFactory(measure, valueType, this.simplePipeFactory);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)V")]
    [LineNumberTable(new byte[] { 159, 170, 104, 103 })]
    public PipeFactoryOfObjectFactories(IPipeSimpleObjectFactory simplePipeFactory)
	{
        // The value is stored without any null check. A null argument goes unnoticed until a
        // delegating method such as `getPolyFactory` dereferences it and throws
        // `NullReferenceException`.
        var simplePipeFactory2 =
			simplePipeFactory;
        this.simplePipeFactory =
			simplePipeFactory2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDataCellFactory<TDataCellT;>;")]
    [LineNumberTable(39)]
    public virtual IConnDataCellFactory newDataCellFactory(IPolyMeasure measure)
	{
		// Takes the value type from the measure itself, then delegates to the two-argument
		// overload. A null measure throws here, before any factory is created.
		return this.newDataCellFactory(measure, measure.getPolyValueType());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(TDimensionT;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillableProperties;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForDimension<TMemberT;>;")]
    [LineNumberTable(44)]
    public virtual IConnMemberFactoryForDimension newMemberFactoryForDimensions(IPolyDimension dimension, IPolyDrillableProperties properties)
	{
		// Dimension and drill properties are passed through unchanged; the returned factory works
		// from these plus the shared simple factory.
		return new PipeMemberFactoryForDimensions(dimension, properties, this.simplePipeFactory);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillableProperties;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForMeasures<TMemberT;>;")]
    [LineNumberTable(49)]
    public virtual IConnMemberFactoryForMeasures newMemberFactoryForMeasures(IPolyDrillableProperties properties)
	{
		// Measure members need no dimension argument, only the drill properties.
		return new PipeMemberFactoryForMeasures(properties, this.simplePipeFactory);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;>;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnQueryIdFactory;")]
    [LineNumberTable(54)]
    public virtual IConnQueryIdFactory newQueryIdFactory(java.util.List existingQueryIds)
	{
		// Passes the caller's list reference through directly; nothing here copies it.
		return new PipeQueryIdFactory(existingQueryIds, this.simplePipeFactory);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(TAttributeT;)Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForAttributes<TAttributeMemberT;>;")]
    [LineNumberTable(59)]
    public virtual IConnMemberFactoryForAttributes newAttributeMemberFactory(IPolyAttribute attribute)
	{
		// Each call yields a separate member factory bound to the given attribute.
		return new PipeMemberFactoryForAttributes(attribute, this.simplePipeFactory);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(I)[[TAttributeMemberT;")]
    [LineNumberTable(64)]
    public virtual IPolyAttributeMember[][] allocateAttributeMemberArray2d(int size)
	{
		// Allocation is handed to the attribute member factory of the poly multi-factory, so how
		// `size` is interpreted and which element type results are decided there.
		return this.simplePipeFactory.getPolyFactory().getAttributeMemberFactory().allocateAttributeMemberArray2d(size);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(I)[TAttributeMemberT;")]
    [LineNumberTable(69)]
    public virtual IPolyAttributeMember[] allocateAttributeMemberArray(int memberCount)
	{
		// Follows the same chain as the 2D allocator, simple factory then poly factory then
		// attribute member factory, for a one-dimensional array of `memberCount` entries.
		return this.simplePipeFactory.getPolyFactory().getAttributeMemberFactory().allocateAttributeMemberArray(memberCount);
    }

    [Signature("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
    public virtual IPipeSimpleObjectFactory getSimpleObjectFactory()
	{
        // Returns the exact instance given to the constructor, so callers share it with every
        // factory built here.
        return this.simplePipeFactory;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
    [LineNumberTable(79)]
    public virtual IPolyMultiFactory getPolyFactory()
    {
        // Resolves the poly factory again on each call rather than caching it, so the result is
        // whatever the simple factory currently returns.
        return this.simplePipeFactory.getPolyFactory();
    }
}
}
