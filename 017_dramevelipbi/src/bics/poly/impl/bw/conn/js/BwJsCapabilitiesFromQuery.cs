/*
 * Implements IPolyCapabilitiesFromQuery as a Java-style enum with one constant, INSTANCE, which
 * serves as a singleton. The instance reports no planning support and no ignorable variables,
 * whatever query it is used for. values and valueOf follow the usual enum pattern over that single
 * constant.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js {
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    using java.lang;
    using java.util;
    using dramevel.ip.bi.bics.poly.api.capabilities.query;

    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/conn/js/BwJsCapabilitiesFromQuery;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/query/IPolyCapabilitiesFromQuery;")]
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.query.IPolyCapabilitiesFromQuery"})]
    public sealed class BwJsCapabilitiesFromQuery : Enum, IPolyCapabilitiesFromQuery {
        // The only instance, created once by the static constructor and returned by the INSTANCE
        // property.
        internal static BwJsCapabilitiesFromQuery instance;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static BwJsCapabilitiesFromQuery[] allValues;
    
        [LineNumberTable(8)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BwJsCapabilitiesFromQuery(string name, int ordinal) : base(((string)(name)), ((int)(ordinal))) {
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void __clinit()
        {
        }
        
        [LineNumberTable(new byte[] { 
            159, 151, 48
        })]
        static BwJsCapabilitiesFromQuery() {
            // Ordinal 0; the enum has no other constant.
            instance = new dramevel.ip.bi.bics.poly.impl.bw.conn.js.BwJsCapabilitiesFromQuery("INSTANCE", 0);
            allValues = new dramevel.ip.bi.bics.poly.impl.bw.conn.js.BwJsCapabilitiesFromQuery[] {instance};
        }
        
        public static BwJsCapabilitiesFromQuery INSTANCE { [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava] get { return instance; } }

        public bool supportsPlanning() {
            // A fixed answer; it does not depend on any query state.
            return false;
        }

        [LineNumberTable(18)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public List getIgnorableVariables() {
            // Collections.emptyList returns an immutable shared empty list, so callers must not
            // try to add to it.
            return Collections.emptyList();
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BwJsCapabilitiesFromQuery[] values() {
            // Returns a fresh one-element array on each call, so changes to it do not reach
            // allValues.
            BwJsCapabilitiesFromQuery[] result_ = (((BwJsCapabilitiesFromQuery[]) allValues.Clone()));
            return ((BwJsCapabilitiesFromQuery[])(result_));
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BwJsCapabilitiesFromQuery valueOf(string s) {
            // Only the name "INSTANCE" is accepted; any other name makes Enum.valueOf throw
            // IllegalArgumentException.
            return ((BwJsCapabilitiesFromQuery)(object)(Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwJsCapabilitiesFromQuery).TypeHandle), ((string)(s)))));
        }

        [System.Serializable]
        [HideFromJava]
        public enum __Enum {
            INSTANCE
        }
    }
}
