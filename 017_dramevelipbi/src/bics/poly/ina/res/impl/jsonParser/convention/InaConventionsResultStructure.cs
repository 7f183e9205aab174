/*
 * Groups string constants for result-structure keys and values, such as Result, Total, Visibility
 * and Conditional. The private constructor prevents instances from being created.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention {
    public class InaConventionsResultStructure : java.lang.Object {
        public const string DEFAULT_RESULT_STRUCTURE = "DefaultResultStructure";
        public const string RESULT_STRUCTURE = "ResultStructure";
        public const string RESULT = "Result";
        public const string RESULT_TOTAL = "Total";
        public const string VISIBILITY = "Visibility";
        public const string CONDITIONAL = "Conditional";
        private InaConventionsResultStructure() {
        }
    }
}
