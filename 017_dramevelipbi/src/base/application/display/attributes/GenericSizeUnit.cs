/*
 * Holds four size units: px, pt, pc, and percent written as "%". Each registers itself in a shared
 * name-to-instance map as it is built, so get can turn a unit string back into its instance. The
 * static constructor must create the map before any unit, because the private constructor adds
 * each new unit to it.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.application.display.attributes
{
    public class GenericSizeUnit : dramevel.ip.bi.@base.constants.Constant
    {
        internal static GenericSizeUnit px;
        /// <summary>
        /// Keys are the exact strings passed to the constructor, so lookups are case-sensitive and
        /// "PX" finds nothing.
        /// </summary>
        [IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/display/attributes/GenericSizeUnit;>;")]
        private static java.util.Map s_lookup;
        internal static GenericSizeUnit pt;
        internal static GenericSizeUnit pc;
        internal static GenericSizeUnit percent;

        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 159, 234, 69, 239, 69, 239, 69, 239, 69 })]
        static GenericSizeUnit()
        {
            s_lookup = new java.util.HashMap();
            pt = new GenericSizeUnit("pt");
            px = new GenericSizeUnit("px");
            pc = new GenericSizeUnit("pc");
            percent = new GenericSizeUnit("%");
        }

        public static GenericSizeUnit PX
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return px;
            }
        }

        /// <summary>
        /// Returns the unit registered under name, or null when there is none. For example,
        /// get("%") gives PERCENT and get("em") gives null.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(51)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GenericSizeUnit get(string name)
        {
            return (GenericSizeUnit)s_lookup.get(name);
        }

        /// <summary>
        /// Private and called only from the static constructor, so the map holds these four units.
        /// A second unit built with an existing string would replace the earlier map entry.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 182, 105, 109 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GenericSizeUnit(string a)
            : base(a)
        {
            s_lookup.put(a, this);
        }

        public static GenericSizeUnit PT
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return pt;
            }
        }

        public static GenericSizeUnit PC
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return pc;
            }
        }

        public static GenericSizeUnit PERCENT
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return percent;
            }
        }
    }
}
