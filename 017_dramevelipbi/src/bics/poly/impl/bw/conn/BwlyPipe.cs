/*
 * A Java-style enum with a single constant that acts as a pipe. The static constructor creates the
 * INSTANCE constant first and then the array that values copies from. As a pipe it passes both
 * kinds of request through unchanged and takes its result-set object factories from the default of
 * the factory it is given. It also wraps a multi factory in a new BwlySimpleObjectFactory. values
 * and valueOf follow the usual enum rules, and several hidden methods that take or return object
 * route interface calls to the typed methods.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.pipe.api;
using dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;
using dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory;
using ikvm.@internal;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn
{
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16433)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.poly.pipe.api.IPipe"
    })]
    [global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/conn/BwlyPipe;>;Lcom/sa" +
        "p/ip/bi/bics/poly/pipe/api/IPipe<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyR" +
        "esultSetRequest;Lcom/sap/ip/bi/bics/poly/api/request/member/IPolyMemberRequest;Lc" +
        "om/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;>;")]
    public sealed class BwlyPipe : global::java.lang.Enum, global::dramevel.ip.bi.bics.poly.pipe.api.IPipe
    {
        // Holds the only constant; the static constructor sets it and the INSTANCE property
        // returns it.
        internal static BwlyPipe ety;

        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4122)]
        private static BwlyPipe[] etz;

        // Its body is empty, so calling it has no effect.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void eua()
        {
        }

        // Passes the name and ordinal to java.lang.Enum; the only call is from the static
        // constructor, with ("INSTANCE", 0).
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(19)]
        private BwlyPipe(string a, int b) : base((string)a, (int)b)
        {
            // Only keeps this object reachable up to this point; it has no other effect.
            GC.KeepAlive(this);
        }

        public static BwlyPipe INSTANCE
        {
            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16409)]
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // Reads the field set by the static constructor, so it returns the sole constant
                // once the type is initialized.
                return global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyPipe.ety;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(34)]
        [global::IKVM.Attributes.SignatureAttribute("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;Di" +
            "mensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::L" +
            "com/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;Attribute" +
            "T::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT:" +
            ":Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT:" +
            ":Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/" +
            "poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/" +
            "IPolyResultSetRequest;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConn" +
            "ResultResponse;Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IP" +
            "ipeResultSetFactory<TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;T" +
            "DataCellT;>;)Lcom/sap/ip/bi/bics/poly/pipe/api/IPipeRsObjFactoryContainer<TMeasure" +
            "T;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
        public IPipeRsObjFactoryContainer newRsObjFactories(IPolyResultSetRequest request, IConnResultResponse response, IPipeResultSetFactory rsFactory)
        {
            // The request and response are ignored, so the result depends only on rsFactory's
            // default object factory.
            return rsFactory.newDefaultRsObjectFactory();
        }

        public IPolyMemberRequest newRequest(IPolyMemberRequest polyRequest)
        {
            // Identity: the member request comes back as the same object, with no changes.
            return polyRequest;
        }

        public IPolyResultSetRequest newRequest(IPolyResultSetRequest polyRequest)
        {
            // Identity: the result-set request comes back as the same object, with no changes.
            return polyRequest;
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159,
            162,
            48
        })]
        static BwlyPipe()
        {
            // This must run before the array is built, because the next statement reads the
            // INSTANCE property, which returns this field; in the other order the array would hold
            // null.
            global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyPipe.ety = new global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyPipe("INSTANCE", 0);
            // An array with one element, in ordinal order, that values copies.
            global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyPipe.etz = new global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyPipe[] {
                global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyPipe.INSTANCE
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(39)]
        [global::IKVM.Attributes.SignatureAttribute("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;Di" +
            "mensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::L" +
            "com/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;Attribute" +
            "T::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT:" +
            ":Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT:" +
            ":Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/" +
            "poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiF" +
            "actory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDat" +
            "aCellT;>;)Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFact" +
            "ory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCe" +
            "llT;>;")]
        public IPipeSimpleObjectFactory newSimplePipeFactory(IPolyMultiFactory polyFactory)
        {
            // Each call builds a new factory around the given multi factory; nothing is cached.
            return new BwlySimpleObjectFactory(polyFactory);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        public static BwlyPipe[] values()
        {
            // Copies the backing array so that changes by the caller cannot alter the constants.
            // Example: etz has length 1, so the copy has length 1 and holds INSTANCE.
            global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyPipe[] a = global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyPipe.etz;
            int b = 0;
            int i = a.Length;
            global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyPipe[] bwlyPipes0 = (global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyPipe[])new BwlyPipe[i];
            global::java.lang.System2.arraycopy((object)a, b, (object)bwlyPipes0, 0, i);
            return bwlyPipes0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        public static BwlyPipe valueOf(string s)
        {
            // Looks the name up through java.lang.Enum.valueOf with this type's class: "INSTANCE"
            // returns the constant, and any other name gives IllegalArgumentException.
            return (global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyPipe)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwlyPipe).TypeHandle), s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        public IPipeRsObjFactoryContainer newRsObjFactories(object o, IConnResultResponse icrr, IPipeResultSetFactory iprsf)
        {
            // Takes the request as object and casts it to IPolyResultSetRequest; an argument of
            // another type fails the cast with InvalidCastException.
            return this.newRsObjFactories((IPolyResultSetRequest)o, (IConnResultResponse)icrr, (IPipeResultSetFactory)iprsf);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        [global::IKVM.Attributes.NameSigAttribute("newRequest", "(Ldramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest;)Ljava.lang." +
            "Object;")]
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object __n6674e653ad0763c27f51b10d(IPolyMemberRequest ipmr)
        {
            // Returns the member request typed as object, so the interface's object-returning
            // newRequest can call it.
            return this.newRequest(ipmr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        [global::IKVM.Attributes.NameSigAttribute("newRequest", "(Ldramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest;" +
            ")Ljava.lang.Object;")]
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object __n6674e653ad0763c27f51b10d(IPolyResultSetRequest iprsr)
        {
            // Returns the result-set request typed as object; it overloads the method above by
            // parameter type.
            return this.newRequest(iprsr);
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        object IPipe.newRequest(IPolyResultSetRequest a)
        {
            // The explicit interface method goes through the object-returning method to the typed
            // newRequest, so IPipe callers get back the same request.
            return this.__n6674e653ad0763c27f51b10d(a);
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        object IPipe.newRequest(IPolyMemberRequest a)
        {
            // The same routing for member requests: interface call, then the object-returning
            // method, then the identity newRequest.
            return this.__n6674e653ad0763c27f51b10d(a);
        }

        [Serializable]
        [global::IKVM.Attributes.HideFromJavaAttribute]
        public enum __Enum : int
        {
            /// <summary>
            /// Matches the ordinal 0 given to the only constant in the static constructor.
            /// </summary>
            INSTANCE = 0,
        }
    }
}
