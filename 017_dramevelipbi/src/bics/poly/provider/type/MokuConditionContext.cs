/*
 * Pairs each of three drill contexts from the Condition API with the matching PolyConditionContext
 * value, in the shape of a Java-style enum whose instances are created once in the static
 * constructor. Callers translate from the poly side with of(), which scans values() for the
 * instance holding the same PolyConditionContext, and reach the other side through
 * getBicsContext(). valueOf resolves an instance by the name given to its constructor, and the
 * nested __Enum mirrors the ordinals 0 to 2.
 */
using java.lang;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;
using ikvm.runtime;
using System.Runtime.CompilerServices;


namespace dramevel.ip.bi.bics.poly.provider.type
{
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuConditionContext;>;")]
    public sealed class MokuConditionContext : Enum
    {
        internal static MokuConditionContext __CHARACTERISTICS;

        internal static MokuConditionContext __ALL_COMBINED;

        internal static MokuConditionContext __EACH_INDEPENDENT;

        /// <summary>
        /// Backing array in declaration order; values() hands out copies of it, so callers cannot
        /// reorder or overwrite the shared instances.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static MokuConditionContext[] ENUM_VALUES;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private Condition.DrillContext bicsContext;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private PolyConditionContext polyContext;

        [LineNumberTable(new byte[] {
            159, 150, 122, 122, 250, 60
        })]
        static MokuConditionContext()
        {
            __CHARACTERISTICS = new MokuConditionContext("CHARACTERISTICS", 0, Condition.DrillContext.CHARACTERISTICS, PolyConditionContext.CHARACTERISTICS);
            __ALL_COMBINED = new MokuConditionContext("ALL_COMBINED", 1, Condition.DrillContext.ALL_COMBINED, PolyConditionContext.ALL_COMBINED);
            __EACH_INDEPENDENT = new MokuConditionContext("EACH_INDEPENDENT", 2, Condition.DrillContext.EACH_INDEPENDENT, PolyConditionContext.EACH_INDEPENDENT);
            // The initializer reads the public properties, which return the __ fields, so the
            // three assignments above must stay ahead of it or the array would hold nulls.
            ENUM_VALUES = new MokuConditionContext[] {
                CHARACTERISTICS,
                ALL_COMBINED,
                EACH_INDEPENDENT
            };
        }

        /// <summary>
        /// The name and ordinal go to the base enum, so valueOf("ALL_COMBINED") finds the instance
        /// built with ordinal 1.
        /// </summary>
        [LineNumberTable(new byte[] {
            159, 158, 106, 103, 104
        }), MethodImpl(MethodImplOptions.NoInlining)]
        private MokuConditionContext(string name, int ordinal, Condition.DrillContext bicsContext, PolyConditionContext polyContext) : base(name, ordinal)
        {
            this.bicsContext = bicsContext;
            this.polyContext = polyContext;
        }

        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
        public static MokuConditionContext valueOf(string s)
        {
            return (MokuConditionContext) Enum.valueOf(Util.getClassFromTypeHandle(typeof(MokuConditionContext).TypeHandle), s);
        }

        [LineNumberTable(new byte[] {
            159, 172, 116, 108, 2, 232, 69
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public static MokuConditionContext of(PolyConditionContext polyContext)
        {
            // Each call copies the array through values(). Matching is by reference, in
            // declaration order: for PolyConditionContext.EACH_INDEPENDENT it checks
            // CHARACTERISTICS, then ALL_COMBINED, then returns EACH_INDEPENDENT. When nothing
            // matches the result is null, so callers need to check it.
            MokuConditionContext[] array = values();
            for (int index = 0; index < array.Length; index++)
            {
                MokuConditionContext context = array[index];
                if (context.polyContext == polyContext)
                {
                    return context;
                }
            }
            return null;
        }

        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
        public static MokuConditionContext[] values()
        {
            // A fresh three-element copy on every call.
            MokuConditionContext[] array2 = ENUM_VALUES;
            MokuConditionContext[] array = new MokuConditionContext[array2.Length];
            array2.CopyTo(array, 0);
            return array;
        }

        public Condition.DrillContext getBicsContext()
        {
            return this.bicsContext;
        }

        public PolyConditionContext getPolyContext()
        {
            return this.polyContext;
        }

        /// <summary>
        /// Gets the characteristics.
        /// </summary>
        /// <value>The characteristics.</value>
        public static MokuConditionContext CHARACTERISTICS
        {
            [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return __CHARACTERISTICS;
            }
        }
        
        /// <summary>
        /// Gets all_combined.
        /// </summary>
        /// <value>All_combined.</value>
        public static MokuConditionContext ALL_COMBINED
        {
            [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return __ALL_COMBINED;
            }
        }
        
        /// <summary>
        /// Gets the each independent.
        /// </summary>
        /// <value>The each independent.</value>
        public static MokuConditionContext EACH_INDEPENDENT
        {
            [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return __EACH_INDEPENDENT;
            }
        }

        /// <summary>
        /// Numeric mirror of the three instances; each value equals the ordinal passed in the
        /// static constructor, so the two have to be changed together.
        /// </summary>
        [System.Serializable, HideFromJava]
        public enum __Enum : int
        {
            CHARACTERISTICS=0,

            ALL_COMBINED=1,

            EACH_INDEPENDENT=2,
        }
    }
}
