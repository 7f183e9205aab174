/*
 * Defines a closed set of parameter kinds as shared instances, one per type string. The static
 * constructor builds a HashMap registry and fills it through create. Every later create call with
 * a known key returns the instance already stored, so callers can compare kinds by reference. Each
 * instance holds two strings: the registry key, returned by ToString, and a constant name,
 * returned by mapToConstant. The two differ for five entries, such as key "OPAQUEXML" with
 * constant "OPAQUE_XML". Static read-only properties expose the 23 predefined instances.
 */
namespace dramevel.ip.bi.metadata {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java;
    using java.lang;
    using java.util;

    /// <summary>
    /// Sealed, and the constructor is internal, so code outside this assembly can only get
    /// instances through create. That keeps one instance per key for those callers.
    /// </summary>
    public sealed class MdParameterType : java.lang.Object {
        /// <summary>
        /// The predefined-instance fields start as null in their initializers. In C#, static field
        /// initializers run before the static constructor body, so these nulls are written first
        /// and then replaced with the registered instances below.
        /// </summary>
        internal static dramevel.ip.bi.metadata.MdParameterType commandType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType textType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType boolType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType hiddenType = null;
        /// <summary>
        /// Registry from type string to its single instance, shared by all create calls. It is
        /// created as the first step of the static constructor because every create call reads and
        /// writes it. A create call made while it is still null would fail on the lookup.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/metadata/MdParameterType;>;")]
        private static java.util.Map types = null;
        internal static dramevel.ip.bi.metadata.MdParameterType integerType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType integerWithAutoType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType unsignedIntegerType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType numberType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType colorType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType opaqueXmlType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType technicalNameType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType rawType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType noneType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType mixedCaseTechnicalTextType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType technicalTextType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType mixedCaseTechnicalNameType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType contentType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType urnType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType techmaskType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType dateType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType anyType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType escapedType = null;
        internal static dramevel.ip.bi.metadata.MdParameterType cdataType = null;
        /// <summary>
        /// Registry key of this instance, passed in as the first argument to create. ToString
        /// returns it unchanged.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string type;
        /// <summary>
        /// Constant name returned by mapToConstant. It equals type unless the two-argument create
        /// registered the key with a different name.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string javaName;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void dex() {
        }

        /// <summary>
        /// Like the other properties below, this only returns the matching static field. The static
        /// constructor runs before the first access to any static member, so the field already
        /// holds its registered instance. HideFromJava keeps these properties off the Java-facing
        /// side, where the fields serve that role.
        /// </summary>
        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType COMMAND {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.commandType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType TEXT {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.textType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType BOOL {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.boolType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType HIDDEN {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.hiddenType;
            }
        }

        /// <summary>
        /// Gives the registry key, not the constant name. For example, OPAQUE_XML.ToString() yields
        /// "OPAQUEXML", while mapToConstant yields "OPAQUE_XML".
        /// </summary>
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            return this.type;
        }

        /// <summary>
        /// Uses the key as its own constant name. If the key is already registered, the stored
        /// instance is returned with whatever constant name it was created with. For example,
        /// create("TECHNAME") returns the TECHNICAL_NAME instance, whose mapToConstant gives
        /// "TECHNICAL_NAME", not "TECHNAME".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(178)]
        public static dramevel.ip.bi.metadata.MdParameterType create(string type) {
            return dramevel.ip.bi.metadata.MdParameterType.create(type, type);
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType INTEGER {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.integerType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType INTEGER_WITH_AUTO {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.integerWithAutoType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType UNSIGNED_INTEGER {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.unsignedIntegerType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType NUMBER {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.numberType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType COLOR {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.colorType;
            }
        }

        /// <summary>
        /// Lookup-or-insert on the registry. The first call for a key decides its constant name for
        /// good; later calls ignore javaName. For example, create("BOOL", "X") returns the existing
        /// BOOL instance with constant name "BOOL". Java's HashMap accepts a null key, so a null
        /// type is registered like any other string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 75, 113, 102, 104, 173 })]
        public static dramevel.ip.bi.metadata.MdParameterType create(string type, string javaName) {
            dramevel.ip.bi.metadata.MdParameterType mdParameterType = (dramevel.ip.bi.metadata.MdParameterType) dramevel.ip.bi.metadata.MdParameterType.types.get(type);
            // Only on a miss is a new instance built and stored. The next call with the same key
            // then finds it and returns this same object.
            if (mdParameterType == null) {
                mdParameterType = new dramevel.ip.bi.metadata.MdParameterType(type, javaName);
                dramevel.ip.bi.metadata.MdParameterType.types.put(type, mdParameterType);
            }
            return mdParameterType;
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType OPAQUE_XML {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.opaqueXmlType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType TECHNICAL_NAME {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.technicalNameType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType RAW {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.rawType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType NONE {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.noneType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType MIXED_CASE_TECHNICAL_TEXT {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.mixedCaseTechnicalTextType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType TECHNICAL_TEXT {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.technicalTextType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType MIXED_CASE_TECHNICAL_NAME {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.mixedCaseTechnicalNameType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType CONTENT {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.contentType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType URN {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.urnType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType TECHMASK {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.techmaskType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType DATE {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.dateType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType ANY {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.anyType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType ESCAPED {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.escapedType;
            }
        }

        [HideFromJava]
        public static dramevel.ip.bi.metadata.MdParameterType CDATA {
            get {
                return dramevel.ip.bi.metadata.MdParameterType.cdataType;
            }
        }

        /// <summary>
        /// Stores both strings as given, with no checks. An instance built here directly, rather
        /// than through create, is not entered in the registry. A later create call will not return
        /// it, even for the same key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 116, 104, 103, 103 })]
        internal MdParameterType(string type, string javaName) {
            this.type = type;
            this.javaName = javaName;
        }

        [LineNumberTable(new byte[] { 79, 138, 111, 111, 111, 111, 111, 111, 111, 116, 116, 111, 111, 116, 116, 116, 111, 111, 111, 111, 111, 111, 111, 111, 111 })]
        static MdParameterType() {
            // Must come before the create calls below, since each one looks up and inserts into
            // this map.
            dramevel.ip.bi.metadata.MdParameterType.types = new java.util.HashMap();
            // Every key in this list is distinct, so each call misses the registry and creates a
            // new instance. Each field therefore ends up holding a different object. The order of
            // the calls does not affect the result.
            dramevel.ip.bi.metadata.MdParameterType.boolType = dramevel.ip.bi.metadata.MdParameterType.create("BOOL");
            dramevel.ip.bi.metadata.MdParameterType.textType = dramevel.ip.bi.metadata.MdParameterType.create("TEXT");
            dramevel.ip.bi.metadata.MdParameterType.integerType = dramevel.ip.bi.metadata.MdParameterType.create("INTEGER");
            dramevel.ip.bi.metadata.MdParameterType.integerWithAutoType = dramevel.ip.bi.metadata.MdParameterType.create("INTEGER_WITH_AUTO");
            dramevel.ip.bi.metadata.MdParameterType.unsignedIntegerType = dramevel.ip.bi.metadata.MdParameterType.create("UNSIGNED_INTEGER");
            dramevel.ip.bi.metadata.MdParameterType.numberType = dramevel.ip.bi.metadata.MdParameterType.create("NUMBER");
            dramevel.ip.bi.metadata.MdParameterType.colorType = dramevel.ip.bi.metadata.MdParameterType.create("COLOR");
            // The two-argument form is used where the key differs from the constant name. Here key
            // "OPAQUEXML" gets constant "OPAQUE_XML", which matches the property name that exposes
            // it.
            dramevel.ip.bi.metadata.MdParameterType.opaqueXmlType = dramevel.ip.bi.metadata.MdParameterType.create("OPAQUEXML", "OPAQUE_XML");
            // Key "TECHNAME" is registered with constant "TECHNICAL_NAME". Any later
            // create("TECHNAME") call gets this instance and this constant name.
            dramevel.ip.bi.metadata.MdParameterType.technicalNameType = dramevel.ip.bi.metadata.MdParameterType.create("TECHNAME", "TECHNICAL_NAME");
            dramevel.ip.bi.metadata.MdParameterType.rawType = dramevel.ip.bi.metadata.MdParameterType.create("RAW");
            dramevel.ip.bi.metadata.MdParameterType.noneType = dramevel.ip.bi.metadata.MdParameterType.create("NONE");
            // The same pattern holds for the mixed-case and technical-text kinds. Their short
            // keys, such as "MCTECHTEXT" and "TECHTEXT", map to the spelled-out constant names
            // used for the properties.
            dramevel.ip.bi.metadata.MdParameterType.mixedCaseTechnicalTextType = dramevel.ip.bi.metadata.MdParameterType.create("MCTECHTEXT", "MIXED_CASE_TECHNICAL_TEXT");
            dramevel.ip.bi.metadata.MdParameterType.technicalTextType = dramevel.ip.bi.metadata.MdParameterType.create("TECHTEXT", "TECHNICAL_TEXT");
            dramevel.ip.bi.metadata.MdParameterType.mixedCaseTechnicalNameType = dramevel.ip.bi.metadata.MdParameterType.create("MCTECHNAME", "MIXED_CASE_TECHNICAL_NAME");
            dramevel.ip.bi.metadata.MdParameterType.contentType = dramevel.ip.bi.metadata.MdParameterType.create("CONTENT");
            dramevel.ip.bi.metadata.MdParameterType.commandType = dramevel.ip.bi.metadata.MdParameterType.create("COMMAND");
            dramevel.ip.bi.metadata.MdParameterType.urnType = dramevel.ip.bi.metadata.MdParameterType.create("URN");
            dramevel.ip.bi.metadata.MdParameterType.hiddenType = dramevel.ip.bi.metadata.MdParameterType.create("HIDDEN");
            dramevel.ip.bi.metadata.MdParameterType.techmaskType = dramevel.ip.bi.metadata.MdParameterType.create("TECHMASK");
            dramevel.ip.bi.metadata.MdParameterType.dateType = dramevel.ip.bi.metadata.MdParameterType.create("DATE");
            dramevel.ip.bi.metadata.MdParameterType.anyType = dramevel.ip.bi.metadata.MdParameterType.create("ANY");
            dramevel.ip.bi.metadata.MdParameterType.escapedType = dramevel.ip.bi.metadata.MdParameterType.create("ESCAPED");
            dramevel.ip.bi.metadata.MdParameterType.cdataType = dramevel.ip.bi.metadata.MdParameterType.create("CDATA");
        }

        /// <summary>
        /// Returns the constant name fixed when the key was first registered. For the 18
        /// one-argument registrations it equals ToString. For the five two-argument ones it is the
        /// longer form, for example "MIXED_CASE_TECHNICAL_NAME" for key "MCTECHNAME".
        /// </summary>
        public string mapToConstant() {
            return this.javaName;
        }
    }
}
