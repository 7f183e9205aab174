/*
 * Defines a fixed, enum-like set of three member key kinds: a null key, an empty key and a regular
 * key. Each instance carries a filter text, the marker text for the null and empty kinds and null
 * for a regular key. The static constructor builds all three in ordinal order and keeps them in a
 * private array. values() copies that array and valueOf() looks a constant up by its name.
 */
using IKVM.Attributes;
using Enum = java.lang.Enum;
using System2 = java.lang.System2;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants {
    
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/base/constants/MemberKeyType;>;")]
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Enum | Modifiers.Super)]
    public sealed class MemberKeyType : Enum {
        
        /// <summary>
        /// Filled once by the static constructor and exposed read-only through the REGULAR_KEY,
        /// NULL_KEY and EMPTY_KEY properties.
        /// </summary>
        internal static MemberKeyType regularKey;
        internal static MemberKeyType nullKey;
        internal static MemberKeyType emptyKey;
        
        /// <summary>
        /// Kept in ordinal order, so index 0 is NULL_KEY, 1 is EMPTY_KEY and 2 is REGULAR_KEY.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static MemberKeyType[] allValues;
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private String filterText;
        
        [SpecialName]
        public static void ensureInitialized() {
        }

        public static MemberKeyType REGULAR_KEY {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get {
                return MemberKeyType.regularKey;
            }
        }

        public static MemberKeyType NULL_KEY {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get {
                return MemberKeyType.nullKey;
            }
        }

        public static MemberKeyType EMPTY_KEY {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get {
                return MemberKeyType.emptyKey;
            }
        }

        /// <summary>
        /// Gives "&lt;&lt;null&gt;&gt;" for NULL_KEY and "&lt;&lt;empty&gt;&gt;" for EMPTY_KEY, but
        /// null for REGULAR_KEY, so callers must handle a null result.
        /// </summary>
        public String getFilterText() {
            return this.filterText;
        }

        private MemberKeyType(string name, int ordinal, String filterText) : base(name, ordinal) {
            this.filterText = filterText;
            GC.KeepAlive(this);
        }
        
        static MemberKeyType() {
            MemberKeyType.nullKey = new MemberKeyType("NULL_KEY", 0, "<<null>>");
            MemberKeyType.emptyKey = new MemberKeyType("EMPTY_KEY", 1, "<<empty>>");
            MemberKeyType.regularKey = new MemberKeyType("REGULAR_KEY", 2, null);
            MemberKeyType.allValues = new MemberKeyType[]{MemberKeyType.NULL_KEY, MemberKeyType.EMPTY_KEY, MemberKeyType.REGULAR_KEY};
        }

        /// <summary>
        /// Returns a fresh copy on each call, so a caller that changes the returned array cannot
        /// alter the shared one.
        /// </summary>
        public static MemberKeyType[] values() {
            MemberKeyType[] result = new MemberKeyType[MemberKeyType.allValues.Length];
            System2.arraycopy(MemberKeyType.allValues, 0, result, 0, result.Length);
            return result;
        }

        /// <summary>
        /// Matches on the constant name, such as "EMPTY_KEY", not on the filter text.
        /// </summary>
        public static MemberKeyType valueOf(String s) {
            return (MemberKeyType)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MemberKeyType).TypeHandle), s);
        }

        /// <summary>
        /// Its numeric values match the ordinals given in the static constructor.
        /// </summary>
        [HideFromJava]
        [Serializable]
        public enum __Enum {
            NULL_KEY = 0,
            EMPTY_KEY = 1,
            REGULAR_KEY = 2,
        }
    }
}
