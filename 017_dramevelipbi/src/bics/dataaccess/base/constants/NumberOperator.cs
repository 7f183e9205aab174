/*
 * Defines a fixed set of numeric comparison operators as shared instances, each with a name and
 * the number of operand values it needs. The static constructor creates all ten, and each one
 * registers itself by name in a static sorted map. get looks an operator up by that name, and
 * getAllConstants returns every registered operator. Callers compare operators by reference
 * against the instances exposed through the uppercase properties. getReverseOperator gives the
 * operator that still holds after the two sides of a comparison are swapped.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
    public class NumberOperator : Constant
    {
        /// <summary>
        /// These static fields hold the single shared instance of each operator; the uppercase
        /// properties below only return them.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator equal;
        internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator notEqual;
        internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator between;
        internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator notBetween;
        internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator lessEqual;
        internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator lessThan;
        internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator greaterEqual;
        internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator greaterThan;
        internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator isNull;
        internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator isInvalid;
        /// <summary>
        /// Gives how many operand values the operator takes: 1 for the plain comparisons, 2 for
        /// BETWEEN and NOT_BETWEEN, and 0 for IS_NULL and IS_INVALID.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int numberOfParameters;

        /// <summary>
        /// Holds the registered operators, keyed by name. The map starts as null and is created by
        /// the first constructor call that registers an operator. Because it is a TreeMap, values
        /// come back in ascending name order.
        /// </summary>
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/NumberOperator;>;")]
        private static Map instances;
        public const double EPSILON = 1E-11;
        /// <summary>
        /// Subclasses can call this constructor as well. Passing addToInstances as false leaves the
        /// operator out of get and getAllConstants. Registering a name that is already present
        /// replaces the earlier entry, because Map.put overwrites it.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 127, 67, 105, 103, 102, 106, 159, 3, 141 }), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal NumberOperator(string constant, int numberOfParameters, bool addToInstances)
        : base(constant)
        {
            this.numberOfParameters = numberOfParameters;
            if (addToInstances)
            {
                Map map = instances;
                if (map == null)
                {
                    map = new TreeMap();
                    instances = map;
                }
                map.put(constant, this);
            }
        }

        /// <summary>
        /// Returns the shared EQUAL instance, which is the one getReverseOperator and reference
        /// comparisons expect.
        /// </summary>
        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator EQUAL
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.equal;
            }
        }

        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator NOT_EQUAL
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.notEqual;
            }
        }

        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator BETWEEN
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.between;
            }
        }

        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator NOT_BETWEEN
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.notBetween;
            }
        }

        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator LESS_EQUAL
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.lessEqual;
            }
        }

        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator LESS_THAN
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.lessThan;
            }
        }

        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator GREATER_EQUAL
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.greaterEqual;
            }
        }

        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator GREATER_THAN
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.greaterThan;
            }
        }

        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator IS_NULL
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.isNull;
            }
        }

        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator IS_INVALID
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.isInvalid;
            }
        }

        /// <summary>
        /// Each constant registers under its own name, and those names are the strings get()
        /// accepts.
        /// </summary>
        // Runs the static initializer of this class before a subclass uses its constants.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void classStaticInitializer()
        {
        }

        /// <summary>
        /// The order of creation here has no effect on lookup order, because the TreeMap sorts by
        /// name. The strings passed in are the exact, case-sensitive keys that get accepts.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 163, 177, 177, 177, 177, 177, 177, 177, 177, 177, 145 })]
        static NumberOperator()
        {
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.equal = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator("EQUAL", 1, true);
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.notEqual = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator("NOT_EQUAL", 1, true);
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.between = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator("BETWEEN", 2, true);
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.notBetween = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator("NOT_BETWEEN", 2, true);
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.greaterThan = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator("GREATER_THAN", 1, true);
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.greaterEqual = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator("GREATER_EQUAL", 1, true);
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.lessThan = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator("LESS_THAN", 1, true);
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.lessEqual = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator("LESS_EQUAL", 1, true);
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.isNull = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator("IS_NULL", 0, true);
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.isInvalid = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator("IS_INVALID", 0, true);
        }

        /// <summary>
        /// An unregistered or differently cased name, such as "equal", returns null. A null name
        /// makes TreeMap.get throw NullPointerException.
        /// </summary>
        [LineNumberTable((ushort)77), MethodImpl(MethodImplOptions.NoInlining)]
        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator get(string name)
        {
            return ((global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator)NumberOperator.instances.get(name));
        }

        /// <summary>
        /// Builds a new array on every call, so changing the result does not affect the registry.
        /// For the ten operators created here, the order is BETWEEN, EQUAL, GREATER_EQUAL,
        /// GREATER_THAN, IS_INVALID, IS_NULL, LESS_EQUAL, LESS_THAN, NOT_BETWEEN, NOT_EQUAL.
        /// </summary>
        [LineNumberTable((ushort)86), MethodImpl(MethodImplOptions.NoInlining)]
        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator[] getAllConstants()
        {
            return ((global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator[])NumberOperator.instances.values().toArray(new global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator[0]));
        }

        public virtual int getNumberOfParameters()
        {
            return this.numberOfParameters;
        }

        /// <summary>
        /// Returns the operator that makes "b op' a" mean the same as "a op b". For example, x
        /// &gt;= 5 becomes 5 &lt;= x, so GREATER_EQUAL maps to LESS_EQUAL. The symmetric operators,
        /// the range operators and the zero-operand operators map to themselves. Any other
        /// instance, such as one from a subclass, gives null.
        /// </summary>
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator getReverseOperator()
        {
            if (this == global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.greaterEqual)
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.lessEqual;
            }
            if (this == global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.notEqual)
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.notEqual;
            }
            if (this == global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.greaterThan)
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.lessThan;
            }
            if (this == global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.lessEqual)
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.greaterEqual;
            }
            if (this == global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.lessThan)
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.greaterThan;
            }
            if (this == global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.between)
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.between;
            }
            if (this == global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.notBetween)
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.notBetween;
            }
            if (this == global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.equal)
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.equal;
            }
            if (this == global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.isInvalid)
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.isInvalid;
            }
            if (this == global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.isNull)
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.isNull;
            }
            return null;
        }
    }
}
