/*
 * Singleton enum factory that wraps a generic filter function in the matching INA filter object,
 * forwarding the hierarchy id, hierarchical filtering option and selection capability unchanged.
 * newFilter checks compare, then between, then string-pattern functions, and throws for anything
 * else.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
    using System;
    using System.Runtime.CompilerServices;
    using java.lang;
    using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function;
    using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.compare;
    using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern;
    using dramevel.ip.bi.bics.poly.api.types;
    using dramevel.ip.bi.bics.poly.ina.api;
    using dramevel.ip.bi.bics.poly.ina.req.impl.api.filter;
    using IKVM.Attributes;
    using IKVM.Runtime;

    [Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/InaFilterFactory;>;")]
    public sealed class InaFilterFactory : java.lang.Enum
    {
        /// <summary>
        /// Sole enum constant, created with ordinal 0 in the static constructor and exposed through
        /// INSTANCE.
        /// </summary>
        internal static InaFilterFactory instance;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static InaFilterFactory[] enumValues;

        public static InaFilterFactory INSTANCE
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return instance;
            }
        }

        static InaFilterFactory()
        {
            instance = new InaFilterFactory("INSTANCE", 0);
            enumValues = new InaFilterFactory[] { INSTANCE };
        }

        private InaFilterFactory(string str, int num) : base(str, num)
        {
        }

        public IInaFilter newFilter(IPolyFilterFunction filterFunction, string hierarchyId, PolyHierarchicalFilteringOption hierarchicalFilteringOption, IInaSelectionCapability inaSelectionCapability)
        {
            // Checks run in this order, so a function implementing several of these interfaces is
            // built as the first one matched.
            if (filterFunction is IPolyFilterCompare)
            {
                return new InaFilterCompare((IPolyFilterCompare)filterFunction, hierarchyId, hierarchicalFilteringOption, inaSelectionCapability);
            }
            if (filterFunction is IPolyFilterBetween)
            {
                return new InaFilterBetween((IPolyFilterBetween)filterFunction, hierarchyId, hierarchicalFilteringOption, inaSelectionCapability);
            }
            if (filterFunction is IPolyFilterStringPattern)
            {
                return new InaFilterPattern((IPolyFilterStringPattern)filterFunction, hierarchyId, hierarchicalFilteringOption, inaSelectionCapability);
            }
            // This also covers a null filterFunction, since no type check matches null.
            throw new UnsupportedOperationException("filter type is not supported.");
        }

        public static InaFilterFactory[] values()
        {
            // Returns a fresh copy each time so callers cannot change the internal array.
            InaFilterFactory[] copy = new InaFilterFactory[enumValues.Length];
            Array.Copy(enumValues, copy, enumValues.Length);
            return copy;
        }

        public static InaFilterFactory valueOf(string name)
        {
            // Uses Java enum lookup by exact name; only "INSTANCE" resolves, and other names
            // throw.
            return (InaFilterFactory)java.lang.Enum.valueOf(ikvm.runtime.ClassLiteral<InaFilterFactory>.Value, name);
        }
    }
}
