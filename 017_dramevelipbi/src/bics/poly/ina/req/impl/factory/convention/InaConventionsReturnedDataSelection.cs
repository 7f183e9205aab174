/*
 * Keeps a single convention object named "ReturnedDataSelection" together with the string keys
 * used under that convention.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention {
    public class InaConventionsReturnedDataSelection : AbstractInaConventions {
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static InaConventionsReturnedDataSelection INSTANCE;
        public const string ACTIONS = "Actions";
        public const string VALUES_FORMATTED = "ValuesFormatted";
        public const string TUPLE_ELEMENT_IDS = "TupleElementIds";
        public const string UNIT_DESCRIPTIONS = "UnitDescriptions";
        public const string INPUT_ENABLED = "InputEnabled";

        public static InaConventionsReturnedDataSelection getInstance() {
            return INSTANCE;
        }

        [LineNumberTable(new byte[] {159, 158, 103}), MethodImpl(MethodImplOptions.NoInlining)]
        private InaConventionsReturnedDataSelection(string name) : base(name) {}

        [LineNumberTable(19)]
        static InaConventionsReturnedDataSelection() {
            // The only instance is created once when the class is first used. getInstance returns
            // it, and the private constructor prevents any other instance.
            INSTANCE = new InaConventionsReturnedDataSelection("ReturnedDataSelection");
        }
    }
}
