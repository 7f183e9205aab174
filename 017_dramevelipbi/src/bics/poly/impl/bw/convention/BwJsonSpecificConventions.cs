/*
 * Gathers fixed string names such as Query, ValueHelp, DataArea and StatefulServer as C# const
 * fields. Const values are copied into the code that uses them at compile time, so changing one
 * means rebuilding that code too.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.convention {
  public  class BwJsonSpecificConventions : java.lang.Object {

        public 	const string HIERARCHY_TYPE = "Hierarchy";

        public 	const string QUERY_VALUE_HELP = "Query/ValueHelp";

        public 	const string VALUE_HELP = "ValueHelp";

        public 	const string QUERY = "Query";

        public 	const string PROCESSING_STEP = "ProcessingStep";

        public 	const string MODE = "Mode";

        public 	const string VARIABLE_DEFINITION = "VariableDefinition";

        public 	const string VARIABLE_CANCEL = "VariableCancel";

        public 	const string VARIABLE_SUBMIT = "VariableSubmit";

        public 	const string PROCESSING_DIRECTIVES = "ProcessingDirectives";

        public 	const string DATA_AREA = "DataArea";

        public 	const string MY_DATA_AREA = "MY_DATA_AREA";

        public 	const string OPTIONS = "Options";

        public 	const string STATEFUL_SERVER = "StatefulServer";

        public 	const string LANGUAGE_DEFAULT = "DE";

    }
}
