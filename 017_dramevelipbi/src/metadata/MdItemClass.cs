/*
 * Represents metadata item classes as interned objects, each pairing a short code with an object
 * name. create looks the code up in a shared HashMap and builds and stores a new instance only
 * when the code is unseen. Every call with the same code therefore returns the same object, and
 * object names given in later calls for that code are ignored. The static constructor creates the
 * map first and then registers sixteen predefined codes, each exposed through a static property.
 * ToString gives the code and getObjectName gives the paired name.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.io;
using java.lang;
using java.net;
using java.text;
using java.util;

namespace dramevel.ip.bi.metadata
{
    public sealed class MdItemClass : java.lang.Object
    {

        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return itemClass;
        }

        /// <summary>
        /// Uses the code as its own object name when the code is new; for a known code such as
        /// "CMD" it returns the existing instance, whose object name stays "command".
        /// </summary>
        [LineNumberTable((ushort)135), MethodImpl(MethodImplOptions.NoInlining)]
        public static MdItemClass create(string itemClass)
        {
            return create(itemClass, itemClass);
        }

        public static MdItemClass CMD
        {
            [HideFromJava]
            get
            {
                return cmd;
            }
        }

        public static MdItemClass IPA
        {
            [HideFromJava]
            get
            {
                return ipa;
            }
        }

        public static MdItemClass KYW
        {
            [HideFromJava]
            get
            {
                return kyw;
            }
        }

        public static MdItemClass NSP
        {
            [HideFromJava]
            get
            {
                return nsp;
            }
        }

        public static MdItemClass NGR
        {
            [HideFromJava]
            get
            {
                return ngr;
            }
        }

        public static MdItemClass PGR
        {
            [HideFromJava]
            get
            {
                return pgr;
            }
        }

        public static MdItemClass PAT
        {
            [HideFromJava]
            get
            {
                return pat;
            }
        }

        public static MdItemClass CGR
        {
            [HideFromJava]
            get
            {
                return cgr;
            }
        }

        public static MdItemClass IGR
        {
            [HideFromJava]
            get
            {
                return igr;
            }
        }

        public static MdItemClass NTA
        {
            [HideFromJava]
            get
            {
                return nta;
            }
        }

        [LineNumberTable(new byte[] { 96, 113, 102, 104, 173 }), MethodImpl(MethodImplOptions.NoInlining)]
        public static MdItemClass create(string itemClass, string objectName)
        {
            // The map is keyed by itemClass only, so create("PAT", "x") after startup returns the
            // predefined instance named "pattern" and never stores "x".
            MdItemClass result = (MdItemClass)itemClasses.get(itemClass);
            if (result == null)
            {
                result = new MdItemClass(itemClass, objectName);
                itemClasses.put(itemClass, result);
            }
            return result;
        }

        public static MdItemClass DP
        {
            [HideFromJava]
            get
            {
                return dp;
            }
        }

        public static MdItemClass ITE
        {
            [HideFromJava]
            get
            {
                return ite;
            }
        }

        public static MdItemClass REG
        {
            [HideFromJava]
            get
            {
                return reg;
            }
        }

        public static MdItemClass REC
        {
            [HideFromJava]
            get
            {
                return rec;
            }
        }

        public static MdItemClass CAL
        {
            [HideFromJava]
            get
            {
                return cal;
            }
        }

        public static MdItemClass IAL
        {
            [HideFromJava]
            get
            {
                return ial;
            }
        }

        /// <summary>
        /// Code and object name are fixed at construction. Calling this directly skips the map, so
        /// the result is a separate object from any instance create returns for the same code.
        /// </summary>
        [LineNumberTable(new byte[] { 73, 104, 103, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
        internal MdItemClass(string itemClass, string objectName)
            : base()
        {
            this.itemClass = itemClass;
            this.objectName = objectName;
        }
        public string getObjectName()
        {
            return objectName;
        }

        [LineNumberTable(new byte[] {
                44, 138, 116, 116, 116, 116, 116, 116, 116, 116, 116, 116, 116, 116, 116, 116,
                116, 116
            })]
        static MdItemClass()
        {
            // The map must exist before the first create call below, since create reads and writes
            // it; moved after them, the first create would throw NullPointerException.
            itemClasses = new HashMap();
            cmd = create("CMD", "command");
            dp = create("DP", "dataprovider");
            ite = create("ITE", "item");
            igr = create("IGR", "item/group");
            // REG and REC share the object name "obsolete", and PAT, IPA and NTA share "pattern".
            // They stay distinct instances because lookups go by code, but getObjectName alone
            // cannot tell them apart.
            reg = create("REG", "obsolete");
            rec = create("REC", "obsolete");
            nsp = create("NSP", "namespace");
            pgr = create("PGR", "parameter/group");
            cgr = create("CGR", "command/group");
            ngr = create("NGR", "pattern/group");
            pat = create("PAT", "pattern");
            ipa = create("IPA", "pattern");
            cal = create("CAL", "commandalias");
            ial = create("IAL", "itemalias");
            nta = create("NTA", "pattern");
            kyw = create("KYW", "keyword");
        }
        /// <summary>
        /// This field and the other static MdItemClass fields below hold the predefined instances;
        /// each is set once in the static constructor and read through the matching property.
        /// </summary>
        internal static MdItemClass cmd;

        /// <summary>
        /// The code, returned by ToString and used as the registry key.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string itemClass;

        /// <summary>
        /// Paired name returned by getObjectName; different codes may share one.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string objectName;

        internal static MdItemClass ipa;

        /// <summary>
        /// Registry of every instance made through create, keyed by code; only create writes to it,
        /// and only to add entries.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final), Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/metadata/MdItemClass;>;")]
        private static Map itemClasses;

        internal static MdItemClass kyw;

        internal static MdItemClass nsp;

        internal static MdItemClass ngr;

        internal static MdItemClass pgr;

        internal static MdItemClass pat;

        internal static MdItemClass cgr;

        internal static MdItemClass igr;

        internal static MdItemClass nta;

        internal static MdItemClass dp;

        internal static MdItemClass ite;

        internal static MdItemClass reg;

        internal static MdItemClass rec;

        internal static MdItemClass cal;

        internal static MdItemClass ial;
    }
}
