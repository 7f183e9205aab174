/*
 * Defines a fixed set of four named GenericExtendType instances, created once in the static
 * constructor, and a registry that maps each name back to its instance. The private constructor
 * adds every new instance to the shared s_lookup map. Because of that, get resolves a name string
 * such as "EXACT" to the same object the EXACT property returns, and ToString and getName both
 * give that name back.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.display.attributes
{
    public sealed class GenericExtendType : java.lang.Object
    {
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/display/attributes/GenericExtendType;>;")]
        private static java.util.Map s_lookup = new java.util.HashMap();

        internal static GenericExtendType clientAutodetect;

        internal static GenericExtendType exact;

        internal static GenericExtendType minimum;

        internal static GenericExtendType maximum;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string m_name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void triggerStaticInit()
        {
        }

        public static GenericExtendType CLIENT_AUTODETECT
        {
            [HideFromJava]
            get
            {
                return clientAutodetect;
            }
        }

        public static GenericExtendType EXACT
        {
            [HideFromJava]
            get
            {
                return exact;
            }
        }

        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return m_name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 187, 104, 103, 114 })]
        private GenericExtendType(string name)
        {
            GenericExtendType genericExtendType = this;
            m_name = name;
            // Registering here makes every instance findable through get with no separate setup
            // step. A second instance with an existing name would replace the earlier entry in the
            // map.
            s_lookup.put((object)m_name, (object)this);
        }

        public static GenericExtendType MINIMUM
        {
            [HideFromJava]
            get
            {
                return minimum;
            }
        }

        public static GenericExtendType MAXIMUM
        {
            [HideFromJava]
            get
            {
                return maximum;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(57)]
        public static GenericExtendType get(string name)
        {
            // Returns null for any name that was not registered, for example "exact" in lower
            // case.
            return (GenericExtendType)(object)s_lookup.@get((object)name);
        }

        [LineNumberTable(new byte[] { 159, 156, 234, 76, 239, 69, 239, 69, 239, 69 })]
        static GenericExtendType()
        {
            minimum = new GenericExtendType("MINIMUM");
            exact = new GenericExtendType("EXACT");
            maximum = new GenericExtendType("MAXIMUM");
            clientAutodetect = new GenericExtendType("CLIENT_AUTODETECT");
        }

        public string getName()
        {
            return m_name;
        }
    }
}
