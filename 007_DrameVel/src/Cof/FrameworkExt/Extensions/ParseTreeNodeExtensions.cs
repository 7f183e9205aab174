/*
 * Classifies XLParser parse tree nodes by comparing the type name that ExcelFormulaParser.Type
 * returns for a node with a fixed name. Callers can use it to test whether a formula node is a
 * reference, a reference function call, a prefix or a cell.
 */
using System;
using Irony.Parsing;
using XLParser;

namespace DrameVel.Cof.FrameworkExt.Extensions
{
    // ReSharper disable once InconsistentNaming
    public static class ParseTreeNodeExtensions
    {
        public static bool IsReference(this ParseTreeNode node)
        {
            return IsParseTreeNodeOfType(node, "Reference");
        }

        public static bool IsReferenceFunctionCall(this ParseTreeNode node)
        {
            return IsParseTreeNodeOfType(node, "ReferenceFunctionCall");
        }

        public static bool IsPrefix(this ParseTreeNode node)
        {
            return IsParseTreeNodeOfType(node, "Prefix");
        }

        public static bool IsCell(this ParseTreeNode node)
        {
            return IsParseTreeNodeOfType(node, "Cell");
        }

        private static bool IsParseTreeNodeOfType(ParseTreeNode node, string type)
        {
            // The comparison ignores case, so "cell" and "Cell" both match.
            return string.Equals(ExcelFormulaParser.Type(node), type, StringComparison.OrdinalIgnoreCase);
        }
    }
}
