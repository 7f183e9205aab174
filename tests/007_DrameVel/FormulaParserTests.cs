/*
 * Checks the formula tooling in two ways. One is the range-references parser interface, which
 * returns the sheet, workbook, start cell and end cell of each reference in a formula string. The
 * other is the ANTLR-generated lexer, whose token types are compared with the parser's constants.
 * The helpers turn a formula into its list of raw tokens and a quoted literal into its token type,
 * so an expected sequence can mix named tokens with punctuation.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Antlr.Runtime;
using DrameVel.Cof.FrameworkExt.XLFormulaParser;
using DrameVel.Cof.FrameworkExt.XLFormulaParser.Grammar.Output;
using DrameVel.Cof.Interfaces.Excel.Formulas;
using Xunit;

namespace Program.Tests.FrameworkExt
{
    public class FormulaParserTests
    {
        [Fact]
        public void RangesAndCellsAreExtractedWithTheirSheetAndWorkbook()
        {
            IFormulaRangeReferencesParser parser = new AdvancedExcelFormulaParser();

            // Three references are expected: a sheet-qualified range, a bare cell, and an absolute
            // cell under a quoted workbook-and-sheet name, where the doubled apostrophe comes back
            // as a single one.
            var references = parser.ExtractRangesFromFormula("=SUM(Sheet1!A1:B2)+C3*'[Book.xlsx]O''Brien'!$D$4");

            Assert.Equal(3, references.Count);
            Assert.Contains(references, r => r.Sheet == "Sheet1" && r.RangeStart == "A1" && r.RangeEnd == "B2");
            // An unqualified cell leaves Sheet and Workbook null, and a single cell leaves
            // RangeEnd null.
            Assert.Contains(references, r => r.Sheet == null && r.Workbook == null && r.RangeStart == "C3" && r.RangeEnd == null);
            Assert.Contains(references, r => r.Sheet == "O'Brien" && r.Workbook == "Book.xlsx" && r.RangeStart == "$D$4");
        }

        [Fact]
        public void AFormulaWithoutReferencesGivesNoRange()
        {
            Assert.Empty(new AdvancedExcelFormulaParser().ExtractRangesFromFormula("=1+2"));
        }

        [Fact]
        public void TheLexerGivesThePartsThatTheParserNames()
        {
            // Covers a function token, an absolute range, a column range, spaces, a comparison, a
            // float in exponent form and a string with an escaped doubled quote.
            var types = Tokens("=SUM(A1:$B$2, C:D) >= 1.5e3 & \"a\"\"b\"");

            Assert.Equal(new[]
            {
                Type("'='"), ExcelFormulaParser.FUNCTION_SUM, ExcelFormulaParser.CELL, Type("':'"), ExcelFormulaParser.CELL,
                Type("','"), ExcelFormulaParser.WS, ExcelFormulaParser.COLUMN, Type("':'"), ExcelFormulaParser.COLUMN, Type("')'"),
                ExcelFormulaParser.WS, Type("'>='"), ExcelFormulaParser.WS, ExcelFormulaParser.FLOAT, ExcelFormulaParser.WS,
                Type("'&'"), ExcelFormulaParser.WS, ExcelFormulaParser.STRDQ
            }, types.Select(t => t.Type));
            // Index 1 is the function token, and its text includes the opening parenthesis, so
            // 'SUM(' is one token and no separate '(' follows it.
            Assert.Equal("SUM(", types[1].Text);
            Assert.Equal("\"a\"\"b\"", types.Last().Text);
            // Index 6 is the space after the comma. Whitespace is still returned by NextToken, but
            // on the hidden channel, so a parser reading the default channel skips it.
            Assert.Equal(TokenChannels.Hidden, types[6].Channel);
        }

        [Fact]
        public void NamesAreFunctionsSheetsBooleansOrIdentifiers()
        {
            // A name before '!', a bracketed workbook prefix, the literal true and a plain name
            // are each expected to lex to a different token type.
            var types = Tokens("VLOOKUP(Sheet2!A1,[Book1]Data!B7,true,Rate)").Select(t => t.Type);

            Assert.Equal(new[]
            {
                ExcelFormulaParser.FUNCTION_CALL, ExcelFormulaParser.SHEET_IDENTIFIER, Type("'!'"), ExcelFormulaParser.CELL,
                Type("','"), ExcelFormulaParser.WORKBOOKNAME, ExcelFormulaParser.SHEET_IDENTIFIER, Type("'!'"), ExcelFormulaParser.CELL,
                Type("','"), ExcelFormulaParser.BOOLEAN, Type("','"), ExcelFormulaParser.IDENTIFIER, Type("')'")
            }, types);
        }

        [Fact]
        public void AnUnknownCharacterIsSkippedAndLexingGoesOn()
        {
            // '#' matches no rule, so it is expected to be dropped while the integers on either
            // side still come out.
            var types = Tokens("1#2").Select(t => t.Type);

            Assert.Equal(new[] { ExcelFormulaParser.INT, ExcelFormulaParser.INT }, types);
        }

        /// <summary>
        /// The index of a literal in the generated token-name table is its token type; a missing
        /// name gives -1, which makes the expected sequence fail to match.
        /// </summary>
        private static int Type(string literal) => System.Array.IndexOf(ExcelFormulaParser.tokenNames, literal);

        private static List<IToken> Tokens(string formula)
        {
            var lexer = new ExcelFormulaLexer(new ANTLRReaderStream(new StringReader(formula)));
            var tokens = new List<IToken>();
            // Reads until the end-of-file type, which is not added itself. Hidden-channel tokens
            // are kept because the lexer is read directly, with no token stream filtering them.
            for (var token = lexer.NextToken(); token.Type != CharStreamConstants.EndOfFile; token = lexer.NextToken())
            {
                tokens.Add(token);
            }

            return tokens;
        }
    }
}
