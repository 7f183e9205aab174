/*
 * Maps read-mode text to one of three constants. Each constant carries a PolyReadMode, a key
 * string and a flag that demands an exact key match. The static constructor builds the constants
 * once. of scans them in the order given by orderSensitiveValues, tests each with exactlyMatches
 * and partiallyMatches, and returns the first that fits, or null when none does. values, valueOf
 * and the nested __Enum give lookups by position and by constant name.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.type {
    [IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaReadMode;>;")]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Super)]
    public sealed class InaReadMode : java.lang.Enum {
        
        /// <summary>
        /// Constant instances set by the static constructor and returned by the MASTER, BOOKED and
        /// DIMENSION_TABLE properties.
        /// </summary>
        internal static InaReadMode master;
        
        internal static InaReadMode booked;
        
        internal static InaReadMode dimensionTable;
        
        /// <summary>
        /// All constants in declaration order. values hands out copies of this array, so callers
        /// never change the shared one.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        private static InaReadMode[] valuesArray;
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.poly.api.types.PolyReadMode readMode;
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string key;
        
        /// <summary>
        /// When true, of accepts this mode only if the candidate equals key. When false, a
        /// candidate that merely contains key is enough.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private bool requiresExactMatch;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName()]
        public static void __clinit() {
        }
        
        /// <summary>
        /// Returns the first mode, in match order, whose key fits the candidate. Matching is
        /// case-sensitive. "BookedAndSpace" equals the DIMENSION_TABLE key and returns that mode.
        /// "XBookedAndSpace" fails that exact test but contains "Booked", so BOOKED is returned.
        /// "Master" gives MASTER. "booked", an empty string and null all return null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 172, 124, 119, 133, 108, 133, 226, 57, 232, 
                73})]
        public static InaReadMode of(string readModeCandidate) {
            java.util.Iterator iterator = (orderSensitiveValues().iterator());
            for (; iterator.hasNext();) {
                InaReadMode mode = ((InaReadMode)((object)iterator.next()));
                // An exact-match mode that fails the equality test is skipped before the contains
                // test, so a longer text holding its key falls through to later modes.
                if ((mode.requiresExactMatch 
                            && (!mode.exactlyMatches(readModeCandidate)))) {
                    continue;
                }
                // A candidate that passed the exact test also passes here, because a string
                // contains itself.
                if ((!mode.partiallyMatches(readModeCandidate))) {
                    continue;
                }
                return mode;
            }
            return null;
        }
        
        public dramevel.ip.bi.bics.poly.api.types.PolyReadMode getPolyReadMode() {
            return readMode;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 137, 163, 106, 103, 104, 103})]
        private InaReadMode(string name, int ordinal, dramevel.ip.bi.bics.poly.api.types.PolyReadMode readMode, string key, bool requiresExactMatch) : 
                base(name, ordinal) {
            this.readMode = readMode;
            this.key = key;
            this.requiresExactMatch = requiresExactMatch;
            System.GC.KeepAlive(this);
        }
        
        public static InaReadMode MASTER {
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
            [IKVM.Attributes.HideFromJava()]
            get {
                return master;
            }
        }
        
        public static InaReadMode BOOKED {
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
            [IKVM.Attributes.HideFromJava()]
            get {
                return booked;
            }
        }
        
        public static InaReadMode DIMENSION_TABLE {
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
            [IKVM.Attributes.HideFromJava()]
            get {
                return dimensionTable;
            }
        }
        
        /// <summary>
        /// Fixes the match order. DIMENSION_TABLE must be tried before BOOKED, because its key
        /// "BookedAndSpace" contains "Booked" and would otherwise be taken as BOOKED. This order
        /// differs from the declaration order that values returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(20)]
        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaReadMode;>;")]
        private static java.util.List orderSensitiveValues() {
            return java.util.Arrays.asList(((object[])(new InaReadMode[3] {
                        DIMENSION_TABLE, 
                        BOOKED, 
                        MASTER})));
        }
        
        /// <summary>
        /// Equality with key. A null candidate gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(47)]
        private bool exactlyMatches(string candidate) {
            return java.lang.String.instancehelper_equals(key, ((object)(candidate)));
        }
        
        /// <summary>
        /// True when the candidate contains key anywhere. Null gives false without calling
        /// contains.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(51)]
        private bool partiallyMatches(string candidate) {
            if ((candidate != null)) {
                java.lang.CharSequence keySequence;
                keySequence.__ref = key;
                if ((java.lang.String.instancehelper_contains(candidate, keySequence))) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Creates the constants with ordinals 0 to 2 and their keys. Only DIMENSION_TABLE requires
        /// an exact match.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 151, 123, 123, 251, 61})]
        static InaReadMode() {
            master = new InaReadMode("MASTER", 0, dramevel.ip.bi.bics.poly.api.types.PolyReadMode.MASTER, "Master", false);
            booked = new InaReadMode("BOOKED", 1, dramevel.ip.bi.bics.poly.api.types.PolyReadMode.BOOKED, "Booked", false);
            dimensionTable = new InaReadMode("DIMENSION_TABLE", 2, dramevel.ip.bi.bics.poly.api.types.PolyReadMode.DIMENSION_TABLE, "BookedAndSpace", true);
            valuesArray = new InaReadMode[3] {
                    MASTER, 
                    BOOKED, 
                    DIMENSION_TABLE};
        }
        
        /// <summary>
        /// Returns a fresh copy of the constants in declaration order, so writes to the result
        /// leave valuesArray unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        public static InaReadMode[] values() {
            InaReadMode[] source = valuesArray;
            int length;
            InaReadMode[] copy = new InaReadMode[length = source.Length];
            System.Array.Copy(((System.Array)(source)), 0, ((System.Array)(copy)), 0, length);
            return copy;
        }
        
        /// <summary>
        /// Looks up by constant name such as "BOOKED", not by key such as "Booked". An unknown name
        /// throws IllegalArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        public static InaReadMode valueOf(string s) {
            return ((InaReadMode)(java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReadMode).TypeHandle), s)));
        }
        
        /// <summary>
        /// These numbers match the ordinals given in the static constructor.
        /// </summary>
        [System.Serializable()]
        [IKVM.Attributes.HideFromJava()]
        public enum __Enum {
            
            MASTER = 0,
            
            BOOKED = 1,
            
            DIMENSION_TABLE = 2,
        }
    }
}
