/*
 * Holds the JSON key names found in the variables part of an INA response, together with the name
 * of that section itself. It contains only string constants and one static accessor, with no
 * state.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention
{
    using java.lang;
    using IKVM.Runtime;

    public class InaConventionsVariable : Object
    {
        /// <summary>
        /// These are public const, so C# copies the values into calling assemblies; a changed value
        /// only reaches callers once they are rebuilt.
        /// </summary>
        public const string COMPARISON = "Comparison";
        public const string COMPARISON_GROUP = "ComparisonGroup";
        public const string DEPENDENT_OF_VARIABLE = "DependentOfVariable";
        public const string DIMENSION_REFERENCE = "DimensionReference";
        public const string FILTER_CAPABILITY = "FilterCapability";
        public const string HIERARCHY_BASE_DIMENSION = "HierachyBaseDimension";
        public const string INCLUDING = "Including";
        public const string INPUT_TYPE = "InputType";
        public const string MULTIPLE_VALUES = "MultipleValues";
        public const string OPTIONAL = "Optional";
        public const string PROCESSING_PRIORITY = "ProcessingPriority";
        public const string SCREEN_ORDER = "ScreenOrder";
        public const string SEMANTIC_TYPE = "SemanticType";
        public const string SIMPLE_NUMBERIC_VALUE = "SimpleNumericValues";
        public const string VALUE_TYPE = "ValueType";
        public const string VALUES = "Values";
        public const string VARIABLE_TYPE = "VariableType";

        // Methods
        public InaConventionsVariable()
        {
        }

        /// <summary>
        /// Name of the JSON section whose entries use the keys above.
        /// </summary>
        public static string getJsonName()
        {
            return "Variables";
        }
    }
}
