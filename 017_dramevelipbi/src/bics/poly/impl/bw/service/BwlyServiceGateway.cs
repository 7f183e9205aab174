/*
 * Implements IPolyServiceGateway as a single-constant Java-style enum. Its one instance, INSTANCE,
 * hands out BwlyConnectionFactory.INSTANCE as its service. The static constructor builds that
 * instance and the allValues array that values() copies. Calls through the IPolyServiceGateway
 * interface pass through getServiceBridge to the typed getService, so both views return the same
 * factory.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.service
{
    using java.lang;
    using dramevel.ip.bi.bics.poly.api.connection;
    using dramevel.ip.bi.bics.poly.api.service;
    using dramevel.ip.bi.bics.poly.impl.bw.conn;
    using IKVM.Attributes;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Enum = java.lang.Enum;

    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.service.IPolyServiceGateway" }), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/service/BwlyServiceGateway;>;Lcom/sap/ip/bi/bics/poly/api/service/IPolyServiceGateway<Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnectionFactory;>;"), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    public sealed class BwlyServiceGateway : Enum, IPolyServiceGateway
    {
        // Sole instance, created with ordinal 0 in the static constructor.
        internal static BwlyServiceGateway instance;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static BwlyServiceGateway[] allValues;

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void initialize()
        {
        }

        // Private, so no instance besides INSTANCE can exist; the Enum base keeps the name and
        // ordinal.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(7)]
        private BwlyServiceGateway(string name, int ordinal) : base(name, ordinal)
        {
            GC.KeepAlive(this);
        }

        public static BwlyServiceGateway INSTANCE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return instance;
            }
        }

        // Returns the shared factory instance on every call rather than creating one.
        [LineNumberTable(12), MethodImpl(MethodImplOptions.NoInlining)]
        public IPolyConnectionFactory getService()
        {
            return BwlyConnectionFactory.INSTANCE;
        }

        [LineNumberTable(new byte[] { 0x9f, 0x96, 0x30 })]
        static BwlyServiceGateway()
        {
            instance = new BwlyServiceGateway("INSTANCE", 0);
            // Must follow the assignment above, because the INSTANCE property read here returns
            // that field; swapping the two lines would store null in allValues.
            allValues = new BwlyServiceGateway[] { INSTANCE };
        }

        // Returns a fresh one-element copy on each call, so callers cannot alter allValues.
        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
        public static BwlyServiceGateway[] values()
        {
            BwlyServiceGateway[] sourceArray = allValues;
            int length = sourceArray.Length;
            BwlyServiceGateway[] destinationArray = new BwlyServiceGateway[length];
            System2.arraycopy(sourceArray, 0, destinationArray, 0, length);
            return destinationArray;
        }

        // Matches the exact constant name through Enum.valueOf, so only "INSTANCE" succeeds and
        // any other name throws.
        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
        public static BwlyServiceGateway valueOf(string name)
        {
            return (BwlyServiceGateway) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwlyServiceGateway).TypeHandle), name);
        }

        // Widens the return type to IPolyService for callers using the interface's signature, and
        // delegates to the typed getService.
        [MethodImpl(MethodImplOptions.NoInlining), NameSig("getService", "()Ldramevel.ip.bi.bics.poly.api.service.IPolyService;"), LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
        public IPolyService getServiceBridge()
        {
            return this.getService();
        }

        [HideFromJava]
        IPolyService IPolyServiceGateway.getService()
        {
            return this.getServiceBridge();
        }

        [Serializable, HideFromJava]
        public enum __Enum
        {
            INSTANCE
        }
    }
}
