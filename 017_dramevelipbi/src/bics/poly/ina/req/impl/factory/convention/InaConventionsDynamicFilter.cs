/*
 * Supplies one shared conventions object, built in the static constructor with "Filter" passed to
 * the base constructor and returned by getInstance.
 */
using java;
using ikvm.@internal;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
    public class InaConventionsDynamicFilter : AbstractInaConventions
    {
        /// <summary>
        /// The private constructor leaves this method as the only way to obtain an instance.
        /// </summary>
        public static InaConventionsDynamicFilter getInstance()
        {
            return INSTANCE;
        }

        [LineNumberTable(new byte[] { 159, 148, 103 })]
        private InaConventionsDynamicFilter(string a)
            : base(a)
        {
        }

        [LineNumberTable((ushort)9)]
        static InaConventionsDynamicFilter()
        {
            INSTANCE = new InaConventionsDynamicFilter("Filter");
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static InaConventionsDynamicFilter INSTANCE;
    }
}
