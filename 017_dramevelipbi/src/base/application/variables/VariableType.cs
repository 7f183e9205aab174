/*
 * Keeps a registry of named variable types, each with a default processing priority. Every
 * constructor call stores the new instance in a shared sorted map under its classification. It
 * also raises the shared maximum priority when the new value is higher. The static constructor
 * creates five built-in types, so they are registered as soon as the class is first used. Lookup
 * by name and the listing of all types both read that same map.
 */
namespace dramevel.ip.bi.@base.application.variables
{
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;

	using Modifiers = IKVM.Attributes.Modifiers;

	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;

	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;

	using MethodImplAttribute = System.Runtime.CompilerServices.MethodImplAttribute;

	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;

	using Constant = dramevel.ip.bi.@base.constants.Constant;


    public class VariableType : Constant
    {
        internal static VariableType objectType;
        internal static VariableType textType;
        internal static VariableType passwordType;
        internal static VariableType doubleType;
        internal static VariableType integerType;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void fkn()
        {
        }

        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/variables/VariableType;>;")]
        private static java.util.Map instances;
        /// <summary>
        /// Highest priority passed to any constructor so far. It starts at 0, so negative
        /// priorities never lower it, and with only the built-in types (all 0) it stays 0.
        /// </summary>
        private static int maxPriority;

        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private int priority;

        public static VariableType OBJECT
        {
            [IKVM.Attributes.HideFromJava]
            get => objectType;
        }

        public static VariableType TEXT
        {
            [IKVM.Attributes.HideFromJava]
            get => textType;
        }

        public static VariableType PASSWORD
        {
            [IKVM.Attributes.HideFromJava]
            get => passwordType;
        }

        public static VariableType DOUBLE
        {
            [IKVM.Attributes.HideFromJava]
            get => doubleType;
        }

		[LineNumberTable(new byte[]
		{
			4, 105, 106, 159, 3, 
			109, 107, 134, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VariableType(string classification, int defaultProcessingPriority) : base(classification)
        {
            VariableType _ = this;
            // The map field has no initializer, so the first constructed instance creates it;
            // without this check the first put would hit null.
            if (instances == null)
            {
                instances = new java.util.TreeMap();
            }
            // The map is keyed by classification, so a second type with an existing classification
            // replaces the earlier entry for both lookup and listing.
            instances.put(classification, this);
            if (defaultProcessingPriority > maxPriority)
            {
                maxPriority = defaultProcessingPriority;
            }
            priority = defaultProcessingPriority;
        }

        public static VariableType INTEGER
        {
            [IKVM.Attributes.HideFromJava]
            get => integerType;
        }

		[LineNumberTable(new byte[]
		{
			159, 160, 240, 69, 240,
			69, 240, 70, 240, 69,
			208
		})]
		static VariableType()
		{
			integerType = new VariableType("INTEGER", 0);
			doubleType = new VariableType("DOUBLE", 0);
			textType = new VariableType("TEXT", 0);
			passwordType = new VariableType("PASSWORD", 0);
			objectType = new VariableType("OBJECT", 0);
		}

		public virtual int getDefaultProcessingPriority() => priority;

		[LineNumberTable((ushort)85)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static VariableType get(string name) => (VariableType) instances.get(name);

		[LineNumberTable((ushort)94)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static VariableType[] getAllConstants()
		{
			// Values come out in ascending key order, so the built-in set lists DOUBLE, INTEGER,
			// OBJECT, PASSWORD, TEXT regardless of creation order. The array is new on each call
			// and sized to the map, so the map fills it directly.
			return (VariableType[]) instances.values().toArray(new VariableType[instances.size()]);
		}

		public static int getMaxDefaultProcessingPriority() => maxPriority;
    }
}
