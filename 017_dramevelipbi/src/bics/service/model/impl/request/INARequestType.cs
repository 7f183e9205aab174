/*
 * Defines a Java-style enum of eight request kinds, each carrying a string value read through
 * getValue. Four constants, ANALYTICS, OSANALYTICS, GETMEMBERS and FORMULACABABILITIES, share the
 * value "Analytics", so the value does not identify a constant; name, ordinal or valueOf do. The
 * static constructor builds every constant once, values returns a copy of the master array, and a
 * numeric enum mirrors the ordinals.
 */
namespace dramevel.ip.bi.bics.service.model.impl.request {
    using System;

    using java;

    using ikvm.runtime;

    using IKVM.Attributes;
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/service/model/impl/request/INARequestType;>;")]
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
    public sealed class INARequestType : java.lang.Enum {
        /// <summary>
        /// Field declaration order differs from ordinal order; only the static constructor decides
        /// ordinals.
        /// </summary>
        internal static INARequestType analytics;
        internal static INARequestType getMembers;
        internal static INARequestType serverInfo;
        internal static INARequestType batch;
        internal static INARequestType search;
        internal static INARequestType metadata;
        internal static INARequestType osAnalytics;
        internal static INARequestType formulaCapabilities;
        /// <summary>
        /// Master array in ordinal order, SERVER_INFO first and FORMULACABABILITIES last.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        private static INARequestType[] allValues;
        /// <summary>
        /// Set once by the constructor; it is distinct from the constant name, which is what
        /// valueOf matches.
        /// </summary>
        private string value;
        /// <summary>
        /// Has no body; calling it runs the static constructor first, so all eight constants exist
        /// afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized() {
        }
        public static INARequestType ANALYTICS {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get {
                return analytics;
            }
        }
        /// <summary>
        /// Returns the string given at construction: GETMEMBERS gives "Analytics" and SERVER_INFO
        /// gives "ServerInfo".
        /// </summary>
        public string getValue() {
            return value;
        }
        public static INARequestType GETMEMBERS {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get {
                return getMembers;
            }
        }
        /// <summary>
        /// Private, so the eight constants made by the static constructor are the only instances;
        /// name and ordinal go to the java.lang.Enum base, and the value stays here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 171, 106, 103 })]
        private INARequestType(string name, int ordinal, string value) : base(name, ordinal) {
            this.value = value;
            GC.KeepAlive(this);
        }
        public static INARequestType SERVER_INFO {
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return serverInfo;
            }
        }
        public static INARequestType BATCH {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get {
                return batch;
            }
        }
        public static INARequestType SEARCH {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get {
                return search;
            }
        }
        public static INARequestType METADATA {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get {
                return metadata;
            }
        }
        public static INARequestType OSANALYTICS {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get {
                return osAnalytics;
            }
        }
        /// <summary>
        /// The name is spelled FORMULACABABILITIES throughout; valueOf and the numeric mirror use
        /// that same spelling, so it must stay identical in all three places.
        /// </summary>
        public static INARequestType FORMULACABABILITIES {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get {
                return formulaCapabilities;
            }
        }
        /// <summary>
        /// Ordinals run 0 to 7 in creation order, so SERVER_INFO is 0 and ANALYTICS is 3 although
        /// analytics is declared first. allValues is built last because it reads the properties,
        /// which return null until their fields are assigned.
        /// </summary>
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 153, 149, 149, 149, 149, 149, 149, 149, 245, 48 })]
        static INARequestType() {
            serverInfo = new INARequestType("SERVER_INFO", 0, "ServerInfo");
            batch = new INARequestType("BATCH", 1, "Batch");
            search = new INARequestType("SEARCH", 2, "Search");
            analytics = new INARequestType("ANALYTICS", 3, "Analytics");
            metadata = new INARequestType("METADATA", 4, "Metadata");
            osAnalytics = new INARequestType("OSANALYTICS", 5, "Analytics");
            getMembers = new INARequestType("GETMEMBERS", 6, "Analytics");
            formulaCapabilities = new INARequestType("FORMULACABABILITIES", 7, "Analytics");
            allValues = new INARequestType[]{SERVER_INFO, BATCH, SEARCH, ANALYTICS, METADATA, OSANALYTICS, GETMEMBERS, FORMULACABABILITIES};
        }
        /// <summary>
        /// Allocates a new eight-element array on each call and copies allValues into it, so
        /// callers cannot alter the master array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        public static INARequestType[] values() {
            INARequestType[] source = allValues;
            INARequestType[] sourceArray = source;
            int copyOfStart = 0;
            int pNewValue = sourceArray.Length;
            INARequestType[] copy = new INARequestType[pNewValue];
            INARequestType[] rv = copy;
            Array.Copy(source, copyOfStart, copy, 0, pNewValue);
            return rv;
        }
        /// <summary>
        /// Matches constant names, not values: valueOf("SERVER_INFO") returns SERVER_INFO, while
        /// valueOf("ServerInfo") makes java.lang.Enum.valueOf throw IllegalArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        public static INARequestType valueOf(string s) {
            return (INARequestType)( (java.lang.Object)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(INARequestType).TypeHandle), s) );
        }
        /// <summary>
        /// Numeric values equal the ordinals set in the static constructor; a new constant needs
        /// the same number in both places.
        /// </summary>
        [Serializable]
        [HideFromJava]
        public enum __Enum {
            SERVER_INFO = 0,
            BATCH = 1,
            SEARCH = 2,
            ANALYTICS = 3,
            METADATA = 4,
            OSANALYTICS = 5,
            GETMEMBERS = 6,
            FORMULACABABILITIES = 7
        }
    }

}
