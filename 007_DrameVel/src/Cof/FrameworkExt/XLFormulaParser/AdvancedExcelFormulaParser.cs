/*
 * Pulls cell and range references out of an Excel formula by having XLParser's FormulaAnalyzer
 * parse it and then inspecting each reference node of the resulting Irony parse tree.
 * ExtractRangesFromFormula passes each node to GetReference. GetReference hands off to
 * CreateRangeReference when a child is a reference function call; otherwise it builds a
 * single-cell reference from a cell child and an optional prefix. Both paths read the workbook and
 * sheet names through ExtractWorkbookAndSheetName. Nodes that yield nothing are dropped, so the
 * result can be shorter than the analyzer's list.
 */
using Irony;
using Irony.Ast;
using Irony.Parsing;

using System;
using System.Collections.Generic;
using System.Linq;

using DrameVel.Cof.Interfaces.Excel.Formulas;

using XLParser;

using DrameVel.Cof.FrameworkExt.Extensions;

namespace DrameVel.Cof.FrameworkExt.XLFormulaParser
{
    /// <summary>
    /// Parser for Excel formulas. This parser identifies references to sheets and cells in formulas, supporting multiple sheets and files.
    /// </summary>
    public class AdvancedExcelFormulaParser : IFormulaRangeReferencesParser
    {
        /// <summary>
        /// Extracts all ranges referenced in the specified formula.
        /// </summary>
        /// <param name="formula">Formula from which the referenced ranges have to be extracted.</param>
        public IReadOnlyList<FormulaRangeReference> ExtractRangesFromFormula(string formula)
        {
            var analyzer = new XLParser.FormulaAnalyzer(formula);

            // The references are materialized once, so their count can presize the result list.
            var references = analyzer.References().ToList();


            var formulaReferences = new List<FormulaRangeReference>(references.Count);

            foreach (ParseTreeNode rangeParentNode in references)
            {
                var formulaRangeReference = GetReference(rangeParentNode);

                if (formulaRangeReference != null)
                {
                    formulaReferences.Add(formulaRangeReference);
                }
            }

            // Capacity that was reserved for nodes returning null is released before the list is
            // handed out read-only.
            formulaReferences.TrimExcess();

            return formulaReferences;
        }


        private FormulaRangeReference GetReference(ParseTreeNode parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));

            var childNodeList = parentNode.GetMappedChildNodes();

            // A node without mapped children cannot name a cell, so null is returned and the
            // caller skips it.
            if (childNodeList == null || childNodeList.Count == 0)
            {
                return null;
            }

            ParseTreeNode prefixNode = null;
            ParseTreeNode cellNode = null;

            // The first reference function call child returns at once. Otherwise, if several
            // prefix or cell children occur, the last one of each kind is kept.
            foreach (ParseTreeNode child in childNodeList)
            {
                if (child.IsReferenceFunctionCall())
                {
                    return this.CreateRangeReference(child);
                }

                if (child.IsPrefix())
                {
                    prefixNode = child;
                }

                if (child.IsCell())
                {
                    cellNode = child;
                }
            }

            if (cellNode != null)
            {
                string fileName = null;
                string sheet = null;

                if (prefixNode != null)
                {
                    var prefixInformation = this.ExtractWorkbookAndSheetName(prefixNode);

                    fileName = prefixInformation.fileName;
                    sheet = prefixInformation.sheet;
                }

                // A single cell has no second reference text. Without a prefix, the file and sheet
                // stay null.
                return this.CreateDirectCellReference(cellNode.FindTokenAndGetText(), sheet, fileName);
            }
            else
            {
                // Without a cell child, no reference is reported for this node.
                return null;
            }
        }

        private FormulaRangeReference CreateRangeReference(ParseTreeNode rangeReferenceParentNode)
        {
            if (rangeReferenceParentNode == null) throw new ArgumentNullException(nameof(rangeReferenceParentNode));

            string fileName = null;
            string sheet = null;

            string referenceText1 = null;
            string referenceText2 = null;

            foreach (ParseTreeNode node in rangeReferenceParentNode.ChildNodes)
            {
                // Only reference children are searched. A later prefix overwrites the file and
                // sheet taken from an earlier one.
                if (node.IsReference())
                {
                    foreach (var child in node.ChildNodes)
                    {
                        if (child.IsPrefix())
                        {
                            var prefixInformation = this.ExtractWorkbookAndSheetName(child);

                            fileName = prefixInformation.fileName;
                            sheet = prefixInformation.sheet;
                        }
                        else if (child.IsCell())
                        {
                            // Only the first two cell texts become the range corners, and any
                            // further cells are ignored.
                            if (referenceText1 == null)
                            {
                                referenceText1 = child.FindTokenAndGetText();
                            }
                            else if (referenceText2 == null)
                            {
                                referenceText2 = child.FindTokenAndGetText();
                            }
                        }
                    }
                }
            }

            // If fewer than two corners were found, null is returned instead of a half-filled
            // range.
            if (string.IsNullOrWhiteSpace(referenceText1) || string.IsNullOrWhiteSpace(referenceText2))
            {
                return null;
            }

            return new FormulaRangeReference(fileName, sheet, referenceText1, referenceText2);
        }

        private FormulaRangeReference CreateDirectCellReference(string referenceText, string sheetName, string workbookName)
        {
            if (string.IsNullOrWhiteSpace(referenceText))
            {
                // The exception message is the offending reference text itself.
                throw new ArgumentException(referenceText);
            }

            return new FormulaRangeReference(workbookName, sheetName, referenceText, null);
        }

        private (string fileName, string sheet) ExtractWorkbookAndSheetName(ParseTreeNode prefixNode)
        {
            if (prefixNode == null) throw new ArgumentNullException(nameof(prefixNode));

            var prefixInfo = XLParser.ExcelFormulaParser.GetPrefixInfo(prefixNode);

            var fileName = prefixInfo.FileName;
            var sheet = prefixInfo.Sheet;
            // Doubled single quotes inside the sheet name collapse to one, so Q1''s becomes Q1's.
            // A null sheet stays null.
            sheet = sheet?.Replace("''", "'");

            return (fileName, sheet);
        }
    }
}
