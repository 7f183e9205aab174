/*
 * Defines an enumeration with one constant, INSTANCE, which holds the fixed list of hierarchy
 * capabilities supported here: node alignment at the top and at the bottom. The static constructor
 * creates INSTANCE and the array behind values(). Callers test membership with contains or get a
 * copy of the list from getSupportedCapabilities. The list is built once in the constructor and
 * wrapped read-only, so it cannot change after creation.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
    using IKVM.Attributes;

    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/MokuHierarchySupportedCapabilities;>;")]
    public sealed class MokuHierarchySupportedCapabilities : java.lang.Enum
    {
        /// <summary>
        /// Backing field for the INSTANCE property, set once by the static constructor.
        /// </summary>
        internal static MokuHierarchySupportedCapabilities instance;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static MokuHierarchySupportedCapabilities[] allValues;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
        private java.util.List capabilities;

        public static MokuHierarchySupportedCapabilities INSTANCE
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return instance;
            }
        }

        [LineNumberTable(23)]
        public bool contains(dataaccess.provider.@base.CapabilityBase capability)
        {
            // Membership follows the list's contains, so it depends on the capability objects'
            // equals.
            return this.capabilities.contains(capability);
        }

        [LineNumberTable(27)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
        public java.util.List getSupportedCapabilities()
        {
            // Copies the list into a new one and wraps it, so each caller gets a separate snapshot
            // that cannot be modified.
            return java.util.Collections.unmodifiableList(new java.util.ArrayList(this.capabilities));
        }

        [LineNumberTable(new byte[] { 159, 157, 106, 103, 108, 108, 108 })]
        private MokuHierarchySupportedCapabilities(string name, int ordinal)
            : base(name, ordinal)
        {
            // A capacity of 2 matches the two capabilities added below.
            java.util.ArrayList arrayList = new java.util.ArrayList(2);
            arrayList.add(dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.NODE_ALIGNMENT_TOP);
            arrayList.add(dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.NODE_ALIGNMENT_BOTTOM);
            this.capabilities = java.util.Collections.unmodifiableList(arrayList);
            System.GC.KeepAlive(this);
        }

        [LineNumberTable(new byte[] { 159, 153, 48 })]
        static MokuHierarchySupportedCapabilities()
        {
            instance = new MokuHierarchySupportedCapabilities("INSTANCE", 0);
            // The array has exactly one slot because INSTANCE is the only constant.
            MokuHierarchySupportedCapabilities[] array = new MokuHierarchySupportedCapabilities[1];
            array[0] = INSTANCE;
            allValues = array;
        }

        [LineNumberTable(1)]
        public static MokuHierarchySupportedCapabilities[] values()
        {
            // Returns a fresh copy on every call, so callers cannot alter the shared array; here
            // the result always has length 1.
            MokuHierarchySupportedCapabilities[] result = new MokuHierarchySupportedCapabilities[allValues.Length];
            java.lang.System2.arraycopy(allValues, 0, result, 0, allValues.Length);
            return result;
        }

        [LineNumberTable(1)]
        public static MokuHierarchySupportedCapabilities valueOf(string name)
        {
            // Looks the constant up by name through java.lang.Enum; "INSTANCE" is the only name
            // that matches.
            return (MokuHierarchySupportedCapabilities)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuHierarchySupportedCapabilities).TypeHandle), name);
        }
    }
}
