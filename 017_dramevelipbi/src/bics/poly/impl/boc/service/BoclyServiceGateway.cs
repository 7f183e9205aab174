/*
 * A single-constant Java-style enum that serves as the service gateway for this connection layer,
 * handing out the connection factory held in BoclyConnectionFactory.INSTANCE. The static
 * constructor creates the one constant, INSTANCE, with ordinal 0, and a values array holding it.
 * The typed getService reads the factory. The IPolyServiceGateway.getService implementation and
 * getPolyService both route back to the typed getService, so all three return the same thing.
 * values and valueOf give the usual java.lang.Enum lookups over that one constant.
 */
namespace dramevel.ip.bi.bics.poly.impl.boc.service
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Runtime.CompilerServices;
    using global::IKVM.Attributes;
    using global::java;
    using global::dramevel.ip.bi.bics.poly.api.connection;
    using global::dramevel.ip.bi.bics.poly.api.service;
    using global::dramevel.ip.bi.bics.poly.impl.boc.conn;
    using global::ikvm.runtime;
    
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.service.IPolyServiceGateway" })]
    [Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/service/BoclyServiceGateway;>;Lcom/sap/ip/bi/bics/poly/api/service/IPolyServiceGateway<Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnectionFactory;>;")]
    public sealed class BoclyServiceGateway : global::java.lang.Enum, IPolyServiceGateway
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(13)]
        public IPolyConnectionFactory getService()
        {

            IPolyConnectionFactory iNSTANCE = BoclyConnectionFactory.INSTANCE;
            return iNSTANCE;
        }

        [HideFromJava]
        IPolyService IPolyServiceGateway.getService()
        {
            return this.getPolyService();
        }

        public static BoclyServiceGateway INSTANCE
        {
            [Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            [HideFromJava]
            get
            {
                // Holds the value stored by the static constructor, so it is null only before
                // class initialisation.
                return BoclyServiceGateway.instance;
            }
        }

        
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BoclyServiceGateway[] values()
        {
            // Copies valuesArray into a new array of the same length, here 1, so a caller that
            // changes the result cannot change the shared array.
            BoclyServiceGateway[] array = BoclyServiceGateway.valuesArray;
            BoclyServiceGateway[] array2 = array;
            int start = 0;
            int length;
            BoclyServiceGateway[] array3;
            BoclyServiceGateway[] result = array3 = new BoclyServiceGateway[length = array2.Length];
            BoclyServiceGateway[] array4 = array3;
            global::java.lang.System2.arraycopy(array, start, array4, 0, length);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static BoclyServiceGateway valueOf(string s)
        {
            // Resolves a constant by its exact name through java.lang.Enum.valueOf, so only
            // "INSTANCE" matches.
            return (BoclyServiceGateway)global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BoclyServiceGateway).TypeHandle), (string)s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(7)]
        private BoclyServiceGateway(string a, int b)
            : base(a, b)
        {
            global::System.GC.KeepAlive(this);
        }

        [LineNumberTable((ushort)1)]
        [NameSig("getService", "()Ldramevel.ip.bi.bics.poly.api.service.IPolyService;")]
        [Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IPolyService getPolyService()
        {
            // Narrows nothing and only widens the factory to IPolyService for callers of the
            // untyped signature.
            IPolyService result = this.getService();
            return result;
        }

        [LineNumberTable(new byte[] { 159, 151, 16 })]
        static BoclyServiceGateway()
        {
            // Order matters here: instance must be set before the array initializer reads the
            // INSTANCE property, or valuesArray would hold null.
            BoclyServiceGateway iNSTANCE = new BoclyServiceGateway("INSTANCE", 0);
            BoclyServiceGateway.instance = iNSTANCE;
            BoclyServiceGateway[] array = new BoclyServiceGateway[]
			{
				BoclyServiceGateway.INSTANCE
			};
            BoclyServiceGateway.valuesArray = array;
        }



        internal static BoclyServiceGateway instance;

        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        private static BoclyServiceGateway[] valuesArray;


        // A plain .NET enum naming the one constant, hidden from Java callers.
        [HideFromJava]
        [Serializable]
        public enum __Enum
        {
            INSTANCE
        }
    }


}
