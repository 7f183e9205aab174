/*
 * Parses a formula once, at construction, through a variable parser obtained from the supplied
 * factory, and stores the outcome so that later calls never parse again. When the parser reports
 * valid, formula and result both take the parser's result. When it is invalid, both are null. The
 * error log and the unparsed input are kept in either case. getResult refuses to answer for an
 * invalid formula, while getFormula simply returns null.
 */
#region IKVM_JAVA_NET_ATTRIBUTES
#pragma warning disable 1591
#endregion
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.parser {
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
    
    
    [global::IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdPars" +
            "er"})]
    public class TdVariablePresentation : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdParser {
        
        // The input exactly as given, returned by getFormulaWithVariables whether or not parsing
        // succeeded.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private string rawformula;
        
        // Holds the same value as result; unlike getResult, getFormula never throws.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private string formula;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private string result;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private bool valid;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private string errorLog;
        
        // The list holds strings, per the signature attribute, and is passed straight to the
        // factory; a null factory fails before any field is set.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 165, 104, 105, 103, 107, 108, 108, 
                103, 108, 101, 103, 103, 103, 140})]
        [global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/util/List<Ljava/lang/String;" +
            ">;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITd" +
            "ParserFactory;)V")]
        public TdVariablePresentation(string inputFormula, global::java.util.List array, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdParserFactory parserFactory) {
            global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdParser parser = parserFactory.getVariableParser(inputFormula, array);
            this.rawformula = inputFormula;
            if (parser.isValid()) {
                // The parser's result is read twice, so formula and result come from two separate
                // calls.
                this.formula = parser.getResult();
                this.result = parser.getResult();
                this.valid = true;
                // The error log is copied even on success, so it may hold warnings for a valid
                // formula.
                this.errorLog = parser.getErrorLog();
            } else {
                // Clearing both values means a failed parse leaves nothing stale behind.
                this.result = null;
                this.formula = null;
                this.valid = false;
                this.errorLog = parser.getErrorLog();
            }
        }
        
        public virtual bool isValid() {
            return this.valid;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                10, 107, 135})]
        public virtual string getResult() {
            // Callers must check isValid first; an invalid formula raises IllegalArgumentException
            // here instead of returning null.
            if (this.valid) {
                return this.result;
            } else {
                throw new global::java.lang.IllegalArgumentException("Invalid Formula: Check isValid() before retrieving results");
            }
        }
        
        public virtual string getErrorLog() {
            return this.errorLog;
        }
        
        public virtual string getFormula() {
            return this.formula;
        }
        
        public virtual string getFormulaWithVariables() {
            return this.rawformula;
        }
    }
}

#pragma warning restore 1591
