/*
 * Collects the JSON key names used to describe a variable. getJsonName returns "Variables", the
 * same text on every call. These members are all constants or static, so the class needs no
 * instance to be used.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic {
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    using java.lang;

    public class InaConventionsVariable : Object {
        public const string OPTIONAL = "Optional";
        public const string INPUT_TYPE = "InputType";
        public const string PROCESSING_PRIORITY = "ProcessingPriority";
        public const string SCREEN_ORDER = "ScreenOrder";
        public const string VALUE_TYPE = "ValueType";
        public const string DIMENSION_REFERENCE = "DimensionReference";
        public const string VARIABLE_TYPE = "VariableType";
        public const string SIMPLE_NUMBERIC_VALUE = "SimpleNumericValues";
        public const string VALUES = "Values";
    
        [LineNumberTable(3)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InaConventionsVariable()
            : base() {
        }

        public static string getJsonName() {
            return "Variables";
        }
    }
}
