/*
 * Implements IPipe as a single-value enum, INSTANCE. It turns generic poly member and result-set
 * requests into Boc-specific request objects and supplies the result-set and simple object
 * factories for that pipe. The static constructor creates INSTANCE and then the array behind
 * values(). Callers using the IPipe interface go through the explicit interface methods, which
 * forward through the object-returning methods to the typed newRequest overloads, so every route
 * ends in the same two constructors. The pipe holds no per-request state, so one instance serves
 * all calls.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using global::java.lang;
using global::dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using global::dramevel.ip.bi.bics.poly.conn.boc.api.request.member;
using global::dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset;
using global::dramevel.ip.bi.bics.poly.impl.boc.conn;
using global::dramevel.ip.bi.bics.poly.impl.boc.obj.factory;
using global::dramevel.ip.bi.bics.poly.impl.boc.query.request;
using global::dramevel.ip.bi.bics.poly.pipe.api;
using global::dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;
using global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory;
namespace dramevel.ip.bi.bics.poly.impl.boc.conn
{
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.pipe.api.IPipe"
	})]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/conn/BoclyPipe;>;Lcom/sap/ip/b" +
"i/bics/poly/pipe/api/IPipe<Lcom/sap/ip/bi/bics/poly/conn/boc/api/request/res" +
"ultset/IBocResultSetRequest;Lcom/sap/ip/bi/bics/poly/conn/boc/api/request/mem" +
"ber/IBocMemberRequest;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet" +
"/IConnResultResponse;>;")]
    public sealed class BoclyPipe : global::java.lang.Enum, global::dramevel.ip.bi.bics.poly.pipe.api.IPipe
    {
        // The only instance, created by the static constructor with the name "INSTANCE" and
        // ordinal 0, and read through the INSTANCE property.
        internal static global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe instance;
        // Backing array for values(). It holds exactly INSTANCE and is never handed out directly.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe[] valuesArray;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void initializeStatics()
        {
        }
        // Private, and called only from the static constructor, which makes INSTANCE the sole
        // value. The name and ordinal go to java.lang.Enum, which supplies name() and ordinal().
        [LineNumberTable(24), MethodImpl(MethodImplOptions.NoInlining)]
        private BoclyPipe(string name, int ordinal)
        : base(name, ordinal)
        {
            GC.KeepAlive(this);
        }
        // Returns the static field. The static constructor runs before this getter is first
        // reached, so outside callers always get the constructed instance.
        public static global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe INSTANCE
        {
            [HideFromJava, Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe.instance;
            }
        }
        // Ignores both the request and the response and always returns the result-set factory's
        // default object factory container. The choice of factories therefore never depends on the
        // query, and rsFactory must not be null.
        [LineNumberTable(39), MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::" +
"Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/" +
"sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;Attribu" +
"teT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;Attribute" +
"MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttribute" +
"Member;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT:" +
":Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/" +
"poly/conn/boc/api/request/resultset/IBocResultSetRequest;Lcom/sap/ip/bi/bic" +
"s/poly/conn/api/response/resultSet/IConnResultResponse;Lcom/sap/ip/bi/bics/" +
"poly/pipe/api/response/resultSet/factory/IPipeResultSetFactory<TDimensionT" +
";TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)Lcom/sap/ip" +
"/bi/bics/poly/pipe/api/IPipeRsObjFactoryContainer<TMeasureT;TDimensionT;TMe" +
"mberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
        public global::dramevel.ip.bi.bics.poly.pipe.api.IPipeRsObjFactoryContainer newRsObjFactories(global::dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset.IBocResultSetRequest request, global::dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse response, global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeResultSetFactory rsFactory)
        {
            return rsFactory.newDefaultRsObjectFactory();
        }
        // Wraps the generic member request in a new BocMemberRequest on every call. Nothing is
        // cached, so two calls with the same request give two distinct objects.
        [LineNumberTable(34), MethodImpl(MethodImplOptions.NoInlining)]
        public global::dramevel.ip.bi.bics.poly.impl.boc.query.request.BocMemberRequest newRequest(global::dramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest polyRequest)
        {
            return new global::dramevel.ip.bi.bics.poly.impl.boc.query.request.BocMemberRequest(polyRequest);
        }
        // Chosen by overload resolution when the argument is a result-set request. It wraps it in
        // a new BocResultSetRequest each time, in the same way as the member overload above.
        [LineNumberTable(29), MethodImpl(MethodImplOptions.NoInlining)]
        public global::dramevel.ip.bi.bics.poly.impl.boc.query.request.BocResultSetRequest newRequest(global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest polyRequest)
        {
            return new global::dramevel.ip.bi.bics.poly.impl.boc.query.request.BocResultSetRequest(polyRequest);
        }
        // The order of these two steps matters. The array is filled by reading the INSTANCE
        // property, which returns the instance field. If the array were built first, it would hold
        // null and values() would return { null }.
        [LineNumberTable(new byte[]
		{
			159, 167, 48
		})]
        static BoclyPipe()
        {
            dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe.instance = new global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe("INSTANCE", 0);
            dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe.valuesArray = new global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe[]
			{
				BoclyPipe.INSTANCE
			};
        }
        // Creates a new BoclySimpleObjectFactory around the given poly factory on every call. The
        // pipe keeps no reference to it.
        [Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::" +
"Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/" +
"sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;Attribu" +
"teT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;Attribute" +
"MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttribute" +
"Member;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT:" +
":Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/" +
"poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAttribu" +
"teT;TAttributeMemberT;TTupleT;TDataCellT;>;)Lcom/sap/ip/bi/bics/poly/pipe" +
"/api/response/obj/factory/IPipeSimpleObjectFactory<TMeasureT;TDimensionT;T" +
"MemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;"), LineNumberTable((ushort)44), MethodImpl(MethodImplOptions.NoInlining)]
        public global::dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeSimpleObjectFactory newSimplePipeFactory(dramevel.ip.bi.bics.poly.api.factory.IPolyMultiFactory polyFactory)
        {
            return new global::dramevel.ip.bi.bics.poly.impl.boc.obj.factory.BoclySimpleObjectFactory(polyFactory);
        }
        // Returns a new one-element copy each time, so a caller that overwrites an array slot
        // cannot change what later values() calls return.
        [LineNumberTable((ushort)1), MethodImpl(MethodImplOptions.NoInlining)]
        public static global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe[] values()
        {
            global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe[] source = BoclyPipe.valuesArray;
            global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe[] copy = new global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe[source.Length];
            global::java.lang.System2.arraycopy(source, 0, copy, 0, source.Length);
            return copy;
        }
        // Looks the name up through java.lang.Enum.valueOf. "INSTANCE" returns the single
        // constant, any other name throws IllegalArgumentException, and a null name throws
        // NullPointerException.
        [LineNumberTable((ushort)1), MethodImpl(MethodImplOptions.NoInlining)]
        public static global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe valueOf(string name)
        {
            return (global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe)global::java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe).TypeHandle), name);
        }
        // Object-typed form of newRsObjFactories. It casts the request to IBocResultSetRequest and
        // forwards, so a request of any other type fails at the cast before the typed method runs.
        [LineNumberTable((ushort)1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining)]
        public global::dramevel.ip.bi.bics.poly.pipe.api.IPipeRsObjFactoryContainer newRsObjFactories(object request, global::dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse response, global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeResultSetFactory rsFactory)
        {
            return this.newRsObjFactories((dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset.IBocResultSetRequest)request, response, rsFactory);
        }
        // Forwards to the typed member-request newRequest and returns the BocMemberRequest typed
        // as object.
        [NameSig("newRequest", "(Ldramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest;)Ljava.lang.Object;"), LineNumberTable((ushort)1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining)]
        public object __n6674e653ad0763c27f51b10d(global::dramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest iPolyMemberRequest)
        {
            return this.newRequest(iPolyMemberRequest);
        }
        // Forwards to the typed result-set newRequest and returns the BocResultSetRequest typed as
        // object.
        [NameSig("newRequest", "(Ldramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest;)Ljava.lang.Object;"), LineNumberTable((ushort)1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining)]
        public object __n6674e653ad0763c27f51b10d(global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest iPolyResultSetRequest)
        {
            return this.newRequest(iPolyResultSetRequest);
        }
        // IPipe entry point for result-set requests. It passes through the object-returning
        // forwarder, so interface callers get the same new BocResultSetRequest as direct callers.
        [global::IKVM.Attributes.HideFromJava]
        object global::dramevel.ip.bi.bics.poly.pipe.api.IPipe.newRequest(global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest x)
        {
            return this.__n6674e653ad0763c27f51b10d(x);
        }
        // IPipe entry point for member requests. It routes the same way to a new BocMemberRequest.
        [global::IKVM.Attributes.HideFromJava]
        object global::dramevel.ip.bi.bics.poly.pipe.api.IPipe.newRequest(global::dramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest x)
        {
            return this.__n6674e653ad0763c27f51b10d(x);
        }
// Lists the single constant name, INSTANCE, as a plain .NET enum.
[Serializable]
[global::IKVM.Attributes.HideFromJava]
public enum __Enum
        {
	INSTANCE
        }
    }
}
