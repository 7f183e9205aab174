using Antlr.Runtime;
using DrameVel.Cof.FrameworkExt.XLFormulaParser.Grammar.Output;
using System.IO;

namespace DrameVel.Cof.FrameworkExt.XLFormulaParser
{
    /// <summary>
    /// Convert Excel formulas.
    /// </summary>
    public class XLFormulaParser
    {
        /// <summary>
        /// Passed to the generated grammar on every conversion, so the converter decides how each
        /// reference is rewritten.
        /// </summary>
        private IReferenceConverter _refConverter;

        /// <summary>
        /// Init XLFormulaParser with specified converter.
        /// </summary>
        /// <param name="converter"></param>
        public XLFormulaParser(IReferenceConverter converter) 
        {
            _refConverter = converter;
        }

        /// <summary>
        /// Covert the given formula according to the specified conversion definition.
        /// </summary>
        /// <param name="formula">The formula to convert.</param>
        /// <param name="convertedFormula">Converted formula. If formula couldn't be converted, an empty formula is returned.</param>
        /// <returns><c>true</c> if a converted formula was produced; otherwise <c>false</c>.</returns>
        public bool ConvertFormula(string formula, out string convertedFormula)
        {
            // Ensures callers get an empty string, not null, even when the grammar leaves the
            // output unset.
            convertedFormula = string.Empty;
            var lexer = new ExcelFormulaLexer();
            // Each call builds a fresh lexer, token stream and parser, so no parse state carries
            // over between calls.
            var input = new ANTLRReaderStream(new StringReader(formula));
            lexer.CharStream = input;
            var tokens = new CommonTokenStream(lexer);
            var parser = new ExcelFormulaParser(tokens);
            parser.formula(_refConverter, out convertedFormula);

            // An empty result is the only failure signal; a formula that legitimately converts to
            // empty text is also reported as false.
            return !string.IsNullOrEmpty(convertedFormula);
        }
    }
}
