using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using BiExcelBase.xllocal;
using BiExcelBase.controls.SAPTableDesign;
using BiExcelBase.views.grid;

namespace dramevel.ip.bi.pioneer.excel.commands.tabledesign.formula
{
    [Serializable]
    public class EaCommandTdFormulaEdit : EaCommandTdCommon
    {
        private CrTdFormulaOperationContext mFormulaOperationContext;
        public CrTdFormulaOperationContext FormulaOperationContext
        {
            get { return mFormulaOperationContext; }
            set { mFormulaOperationContext = value; }
        }

        #region Init

        protected override void Init()
        {
            string defaultOperationText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.ModifyFormula", "Modify Local Formula");
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.FormulaEdit", -1, defaultOperationText);
        }

        #endregion

        public bool WithEditor = true;

        public EaCommandTdFormulaEdit(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public EaCommandTdFormulaEdit(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override void CreateValueListInternal(CoCommandContext iCommandContext)
        {
        }

        #region ExecuteCommand
        protected override bool ExecuteCommandInternal()
        {
            // The editor only runs when a context is present. If the dialog is cancelled, the
            // command is marked as cancelled and returns without changing the formula.
            if (WithEditor && mFormulaOperationContext != null)
            {
                EaLocalFormulaEditor editor = new EaLocalFormulaEditor(mFormulaOperationContext);
                bool? result = editor.ShowDialog();
                if (result == true)
                {
                    mFormulaOperationContext = editor.FormulaContext;
                }
                else
                {
                    mExecutionCancelled = true;
                    Cancel();
                    return false;
                }
            }

            // The old operation is removed before the new one is created, so an edited formula
            // replaces its predecessor and does not sit beside it.
            if ( mFormulaOperationContext != null && mFormulaOperationContext.OldFormulaOperationName!=null)
            {
                EaTdFormulaHelper.RemoveOperation(GetTableDesignManager(CommandContext), mFormulaOperationContext.OldFormulaOperationName);
            }
            ITableDesignOperationFormula createdFormula = EaTdFormulaHelper.CreateFormula(GetTableDesignManager(CommandContext), mFormulaOperationContext);

            // The command counts as successful only when the formula manager returned a new
            // formula; a null context gives false.
            return createdFormula != null ;
        }
        #endregion
    }

    public static class EaTdFormulaHelper
    {
        /// <summary>
        /// removes local formula operation on point
        /// </summary>
        /// <param name="iTdm"></param>
        /// <param name="iOperationName"></param>
        /// <returns></returns>
        public static bool RemoveOperation(ITableDesignManager iTdm, String iOperationName)
        {
            ITableDesignOperation operation = iTdm.getOperations().getOperationByName(iOperationName);
            // This returns false both when no operation has that name and when the removal itself
            // fails.
            return operation != null && iTdm.getOperations().remove(operation);
        }

        /// <summary>
        /// creates local formula operation on point with formula string
        /// </summary>
        /// <param name="iTdm"></param>
        /// <param name="iFormulaContext">formula context holding point, line, formula string and name</param>
        /// <returns></returns>
        public static ITableDesignOperationFormula CreateFormula(ITableDesignManager iTdm, CrTdFormulaOperationContext iFormulaContext)
        {
            // Either argument being null gives null rather than an exception, and callers treat
            // null as failure.
            if (iTdm != null && iFormulaContext != null)
            {
                ITableDesignSemanticPoint tdPoint = iFormulaContext.FormulaLocation.TdSemanticPoint;
                ITableDesignOperationFormula formula = null;
                // Planning data cells get a non-expanding formula on the point itself, while all
                // other cells are attached to their add line.
                if (iFormulaContext.PlanningDataCell)
                {
                    formula = iTdm.getFormulaManager().createNonExpandingFormula(tdPoint,
                                                                             iFormulaContext.FormulaString,
                                                                             iFormulaContext.GetBICSVarList());
                }
                else
                {
                    formula = iTdm.getFormulaManager().createFormula(iFormulaContext.FormulaLine.SemanticLine as ITableDesignOperationAddLine,
                                                                             tdPoint,
                                                                             iFormulaContext.FormulaString,
                                                                             iFormulaContext.GetBICSVarList());
                }
                // name is at the moment in command no in core
                formula.setName(iFormulaContext.Name);
                return formula;
            }
            return null;
        }

        public static ITableDesignOperationFormula CreateAutoCompleteFormula(ITableDesignManager iTdm, CrTdFormulaOperationContext iFormulaContext)
        {
            if (iTdm != null && iFormulaContext != null)
            {
                ITableDesignOperationFormula formula = iTdm.getFormulaManager().createAutoCompleteFormulaSemantic(
                    iFormulaContext.FormulaLine.SemanticLine as ITableDesignOperationAddLine,
                    iFormulaContext.FormulaString, iFormulaContext.GetBICSVarList());
                formula.setName(iFormulaContext.Name);
                return formula;
            }
            return null;
        }



        /// <summary>
        /// Is formula string resolveable checks variable list and result list for emptiness
        /// </summary>
        /// <param name="variableList"></param>
        /// <param name="variableResults"></param>
        /// <returns></returns>
        public static bool IsResolvable(List variableList, List variableResults)
        {
            // A formula with no variables can always be resolved, even when its result list is
            // empty.
            if (variableList.isEmpty())
            {
                return true;
            }
            return !(variableResults.isEmpty());
            
        }

        /// <summary>
        /// Gets resolved formula string
        /// </summary>
        /// <param name="iItemGrid"></param>
        /// <param name="iFormula">Formula</param>
        /// <param name="lFormulaCellReferences">cell references in point list</param>
        public static string GetResolvedFormulaString(EaItemGrid iItemGrid, ITableDesignFormula iFormula, List lFormulaCellReferences)
        {
            string formulaString = iFormula.getFormulaString();
            for (int i = 0; i < lFormulaCellReferences.size(); i++)
            {
                // Placeholders are numbered by their index in the reference list, so entry 0
                // replaces "|<0>|" and entry 1 replaces "|<1>|".
                string toReplace = "|<" + i + ">|";
                ITableDesignFormulaVariableResult lVariableResult = lFormulaCellReferences.get(i) as ITableDesignFormulaVariableResult;
                List lpointList = lVariableResult.getPointLocations();
                TdVariableType lvarType = lVariableResult.getVariableType();

                // A range reference uses only the first and last point of the list, so two points
                // at A1 and B3 give "A1:B3" whatever lies between them.
                if (lvarType.Equals(TdVariableType.RANGE))
                {
                    TdPoint start = lpointList.get(0) as TdPoint;
                    TdPoint end = lpointList.get(lpointList.size() - 1) as TdPoint;
                    string lRange = GetXlCellReference(start, iItemGrid) + ":" + GetXlCellReference(end, iItemGrid);
                    formulaString = formulaString.Replace(toReplace, lRange);
                }
                else if(lvarType.Equals(TdVariableType.SINGLE) 
                    || lvarType.Equals(TdVariableType.MEMBER)
                    || lvarType.Equals(TdVariableType.MEMBER_DYNAMIC_LINE))
                {
                    TdPoint target = lpointList.get(0) as TdPoint;
                    formulaString = formulaString.Replace(toReplace, GetXlCellReference(target, iItemGrid));
                }
                else //this is static variable or expanding static
                {
                    string lStaticVariabelValueString = lVariableResult.getLocationComment();
                    if (lvarType.Equals(TdVariableType.STATIC))
                    {
                        formulaString = formulaString.Replace(toReplace, lStaticVariabelValueString);
                    }
                    else if (lvarType.Equals(TdVariableType.EXPANDING_STATIC))
                    {
                        EaWorksheet lEaWorksheet = EaSession.Instance.ActiveWbApplication.GetActiveSheet();
                        // The location comment is read as a defined name once its "=" is removed,
                        // and it is looked up on the active sheet, not on the sheet of the item
                        // grid.
                        IRange lDefinedName = lEaWorksheet.Worksheet.GetRange(lStaticVariabelValueString.Replace("=", string.Empty));
                        // When the name does not resolve, the placeholder gets the raw location
                        // comment so the formula still loses its placeholder.
                        if (lDefinedName == null)
                        {
                            //this would be currently always an error -> handle gracefully
                            formulaString = formulaString.Replace(toReplace, lStaticVariabelValueString);
                            continue;
                        }
                        EaRange lStaticCell = new EaRange();
                        lStaticCell.CreateFromXlRange(lDefinedName, lEaWorksheet);
                        int lColumn = lStaticCell.P.Col;
                        int lRow = lStaticCell.P.Row;
                        TdPoint lStaticVariable = (TdPoint)lVariableResult.getPointLocations().get(0);
                        //here we use position offset because it's easier than to check if the variable cell was selected with CMD+Left (shift one to left) "smarter" ways are wrong as well
                        //assumption: column/row specific reference which is dependent if we do not have an absolute reference
                        if (!lStaticVariabelValueString.Contains("$"))
                        {
                            lRow += lStaticVariable.getY();
                            lColumn += lStaticVariable.getX();
                            //cell is relative in both directions we need to apply both offsets to find the target cell
                        }
                        else
                        {
                            //if this count is two our defined name defines a single cell "=$A$10" - the variable is of course at the same cell than defined name
                            if (lStaticVariabelValueString.ToCharArray().Count(x => x.Equals('$')) == 2)
                            {
                                formulaString = formulaString.Replace(toReplace, lStaticVariabelValueString);
                                continue;
                            }
                            else if (lStaticVariabelValueString.Replace("=", string.Empty).IndexOf("$", StringComparison.Ordinal) == 0)
                            {
                                lRow += lStaticVariable.getY();
                            }
                            else
                            {
                                lColumn += lStaticVariable.getX();
                            }
                        }
                        EaCell lDynamicVariableResult = new EaCell(lRow, lColumn, EaSession.Instance.ActiveWbApplication.GetActiveSheet());
                        // The result address is built on the active sheet, which must be the same
                        // sheet the defined name was resolved against above.
                        formulaString = formulaString.Replace(toReplace, lDynamicVariableResult.GetCell().Address);
                    }
                }
            }
            return formulaString;
        }

        /// <summary>
        /// Get cell reference like A1 for given point, item grid has offset depending where item is placed 
        /// and the default headers 
        /// </summary>
        /// <param name="iTdPoint"></param>
        /// <param name="iItemGrid"></param>
        /// <returns></returns>
        public static string GetXlCellReference(TdPoint iTdPoint, EaItemGrid iItemGrid)
        {
            int row = iTdPoint.getPosition(TdAxis.ROWS);
            int col = iTdPoint.getPosition(TdAxis.COLUMNS);
            // Dependent grids leave out their fixed columns from the sheet position, so those
            // columns are subtracted before the offset is applied.
            if (iItemGrid.IsDependent)
            {
                col -= iItemGrid.Grid.getFixedColumnsCount();
            }
            // Positions are zero-based and the Excel names are one-based, so both get +1. For
            // example, col 0 with the grid at column 2 gives column name index 3, which is "C".
            int dataRow = row + iItemGrid.EaRange.P.Row + iItemGrid.Offset; 
            return CoUtils.GetExcelColumnName((uint)(col + iItemGrid.EaRange.P.Col + 1)) + (dataRow + 1);
        }

        /// <summary>
        /// Get cell references like A1 for given point list, item grid has offset depending where item is placed 
        /// and the default headers 
        /// </summary>
        /// <param name="iTdPointList"></param>
        /// <param name="iItemGrid"></param>
        /// <returns></returns>
        public static List GetXlCellReferences(List iTdPointList, EaItemGrid iItemGrid)
        {
            List references = new ArrayList();
            Iterator iterator = iTdPointList.iterator();
            while (iterator.hasNext())
            {
                TdPoint tdPoint = iterator.next() as TdPoint;
                references.add(GetXlCellReference(tdPoint, iItemGrid));
            }
            return references;
        }

        /// <summary>
        /// update the references of the formula cell after sheet name change.
        /// </summary>
        /// <param name="gridItem">Grid item to update</param>
        /// <param name="oldToNewWorksheetNameMapping">old and new worksheet name mapping array</param>
        public static void UpdateFormulaCellRenamedSheetReferences(EaItemGrid gridItem, IReadOnlyDictionary<string, string> oldToNewWorksheetNameMapping)
        {
            foreach (var sheetNameMapping in oldToNewWorksheetNameMapping)
            {
                UpdateFormulaCellRenamedSheetReferences(gridItem, sheetNameMapping.Key, sheetNameMapping.Value);
            }
        }

        /// <summary>
        /// update the references of the formula cell after sheet name change.
        /// </summary>
        /// <param name="gridItem">Grid item to update</param>
        /// <param name="oldWorkSheetName">old worksheet name</param>
        /// <param name="newWorkSheetName">new worksheet name</param>
        private static void UpdateFormulaCellRenamedSheetReferences(EaItemGrid gridItem, string oldWorkSheetName, string newWorkSheetName)
        {
            try
            {
                // Counts only successful rewrites, so the summary log line is written once per
                // rename and only if something changed.
                int noOfUpdationOccured = 0;

                foreach (var gridFormula in gridItem.GetTableDesignFormulas())
                {
                    // This is the formula text Excel currently holds in the linked cell, which
                    // already reflects the sheet rename, while the grid formula still holds the
                    // old text.
                    var linkCellFormulaString = gridFormula.FormulaPositionAsRange?.GetXlRange()?.Formula?.ToString();
                    var originalFormulaString = gridFormula.Formula; // as we are not able to update side effect by CrTableDesignManager.deleteFormula , passing in new created formula object.

                    if (FormulaUpdateNeccessary(oldWorkSheetName, newWorkSheetName, originalFormulaString, linkCellFormulaString))
                    {
                        var isFormulaUpdated = UpdateFormulaReferences(gridItem, gridFormula, linkCellFormulaString);

                        if (isFormulaUpdated)
                        {
                            noOfUpdationOccured++;
                        }
                        else
                        {
                            CoLogger.Write(
                                "The table design formula " + linkCellFormulaString + " contains sheet references but these references are not updated, the sheet name is changed from " +
                                oldWorkSheetName + " => " + newWorkSheetName + ", Thus please update the references manually. ",
                                CoLogger.Severity.Warning);
                        }
                    }
                }

                if (noOfUpdationOccured > 0)
                {
                    CoLogger.Write($"{noOfUpdationOccured} table design formulas were updated, " +
                                   $"because they had references to worksheet {oldWorkSheetName} which was renamed to {newWorkSheetName}.", CoLogger.Severity.Information);
                }

            }
            catch (Exception e)
            {
                CoLogger.Write(
                    "The table design formulas contains sheet references from older sheet name but these references are not updated, the worksheet sheet name was changed from " +
                    oldWorkSheetName + " => " + newWorkSheetName + ", Thus exception occurred while changing these references. please update the references manually. ", e,
                    CoLogger.Severity.Warning);
            }
        }

        private static bool FormulaUpdateNeccessary(string oldWorkSheetName, string newWorkSheetName, string originalFormulaString, string updatedFormualString)
        {
            //both formulas seems equal, so update is not neccessary
            if (string.Equals(originalFormulaString, updatedFormualString, StringComparison.InvariantCulture))
            {
                return false;
            }
            //if linked cell formula doesn't contain sheet name, then formula refers only the local grid. so update is not neccessary
            if (!originalFormulaString.Contains(oldWorkSheetName))
            {
                return false;
            }
            //at this place it is clear that original formula contains old sheet name, so update is neccessary if linked cell formula contains new sheet name
            return updatedFormualString.Contains(newWorkSheetName);
        }

        /// <summary>
        /// The cell text Excel has already renamed is re-parsed into a context, and the old
        /// operation is replaced by a new one built from it. It returns false if the old operation
        /// cannot be removed or nothing is recreated.
        /// </summary>
        private static bool UpdateFormulaReferences(EaItemGrid gridItem, GridFormula tdFormula, string updatedFormulaString)
        {
            var tdPoint = gridItem.Grid.getCell(tdFormula.Column, tdFormula.Row);

            var tableDesignManager = tdPoint.Grid?.GetTableDesignManager();

            var gridFormulaParser = new EaLocalFormulaParser(tdPoint, updatedFormulaString, gridItem);

            var updatedFormulaContext = gridFormulaParser.GetFormulaContext();
            ITableDesignOperationFormula updatedFormula = null;

            if (tableDesignManager == null || updatedFormulaContext == null || string.IsNullOrWhiteSpace(updatedFormulaContext.OldFormulaOperationName))
            {
                return false;
            }

            var tdGridOperation = tableDesignManager.getOperations().getOperationByName(updatedFormulaContext.OldFormulaOperationName);
            // The range area is read before removal, because after that the operation can no
            // longer be looked up by name.
            var tdRangeArea = (tdGridOperation as ITableDesignOperationFormula)?.getRangeArea();

            if ((tdRangeArea != null || updatedFormulaContext.FormulaLocation?.TdSemanticPoint != null)
                && RemoveOperation(tableDesignManager, updatedFormulaContext.OldFormulaOperationName))
            {
                // Formulas with a range area are rebuilt as auto-complete formulas on the add
                // line, and the others as point formulas, so the original kind is kept.
                if (tdRangeArea != null)
                {
                    updatedFormula = CreateAutoCompleteFormula(tableDesignManager, updatedFormulaContext);
                }
                else if(updatedFormulaContext.FormulaLocation?.TdSemanticPoint != null)
                {
                    updatedFormula = CreateFormula(tableDesignManager, updatedFormulaContext);
                }
            }

            return updatedFormula != null;
        }
    }
}
