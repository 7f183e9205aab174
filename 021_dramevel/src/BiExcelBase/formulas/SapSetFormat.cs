/*
 * Adds a named formatting rule to the table design of a data source's query view for an API call,
 * returning the rule name, or an empty string after recording an error through SetLastError. It
 * resolves the data provider from its alias, then the BICS query view and its table design
 * manager, checks the rule name and style, and builds a CrTdFormatOperationContext from one or two
 * line descriptions. From that context it creates either a style operation on a single point or a
 * header-line style range, with the area and axis taken from the operation scope string. Each
 * check returns at the first problem, so one call records at most one error.
 */
using System.IO.Packaging;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign;
using dramevel.ip.bi.pioneer.excel.main;

namespace BiExcelBase.formulas
{
    public class SapSetFormat : SapVbaBase
    {
        public static string Execute(string commandName, string ruleId, string dpKey, string style,
            string firstLineType, string[] firstLineContext,
            string secondLineType, string[] secondLineContext,
            string operationScope, string settings)
        {
            ICrDataProvider dataProvider =
                EaSession.Instance.ActiveWbApplication.DataProviderManager.GetDataProvider(dpKey);
            // An empty alias is reported as a missing "Data Source Alias" parameter; a non-empty
            // alias that matches no provider is reported as an invalid data source, with the alias
            // as the value.
            if (null == dataProvider)
            {
                if (string.IsNullOrEmpty(dpKey))
                {
                    SetLastError(commandName,
                        CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Data Source Alias");
                }
                else
                {
                    SetLastError(commandName,
                        CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, dpKey);
                }

                return string.Empty;
            }

            // The pattern match tests and casts in one step; a BicsObject of any other type counts
            // as no query view.
            if (!(dataProvider.CrQueryView.BicsObject is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView))
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral,
                    "Query View is not available ");
                return string.Empty;
            }

            dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager tdMan =
                (queryView.getModuleManager() as dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager.IModuleManager)
                .getTableDesignManager();
            if (null == tdMan)
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral,
                    "Table design manager is not available");
                return string.Empty;
            }

            // An empty rule name gets the next free name with the "Format_" prefix; a given name
            // that is already assigned is rejected rather than reused or overwritten.
            if (string.IsNullOrEmpty(ruleId))
            {
                ruleId = CrTdOperationManager.GetNextFreeRuleName(tdMan, "Format_");
            }
            else if (tdMan.getOperations().isOperationNameAssigned(ruleId))
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "RuleName",
                    ruleId);
                return string.Empty;
            }

            //parse parameters style
            if (string.IsNullOrEmpty(style))
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Style");
                return string.Empty;
            }
            // The style text is resolved to a cell style of this table design; a null result means
            // the name is unknown and is reported with the given text.
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle cellStyle =
                EaCommandTdFormatNew.GetCellStyle(tdMan, style, false);
            if (cellStyle == null)
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Style", style);
                return string.Empty;
            }

            CrTdFormatOperationContext context = 
                new CrTdFormatOperationContext(queryView, firstLineType, firstLineContext, secondLineType,
                secondLineContext, settings);

            // The context keeps its own error number and the name and value of the offending
            // parameter, and these are passed on unchanged.
            if (false == context.Supported)
            {
                SetLastError(commandName, context.LastErrorNumber, context.LastIncorrectParameterName, context.LastIncorrectParameterValue);
                return string.Empty;
            }

            // A null area from GetTdArea means the scope names no area, and that choice decides
            // between a range operation and a single-point operation below.
            CrTdFormatOperationScope operationScopeObj = new CrTdFormatOperationScope(operationScope);

            dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint newFormatOperation = null;
            //create operation
            if (context.TdPoint != null)
            {
                //any point (header, cell)
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint newFormatPoint = context.TdPoint.TdSemanticPoint;

                // With an area, the style covers a range along the scope's table-design axis for
                // this point, or along the generic axis when no such axis exists; without an area,
                // only the point itself is styled.
                if (operationScopeObj.GetTdArea() != null)
                {
                    if (operationScopeObj.GetTdAxis(newFormatPoint) != null)
                        newFormatOperation = newFormatPoint.setStyleRange(cellStyle, operationScopeObj.GetTdArea(), operationScopeObj.GetTdAxis(newFormatPoint));
                    else
                        newFormatOperation = newFormatPoint.setStyleRange(cellStyle, operationScopeObj.GetTdArea(), operationScopeObj.GetGenericAxis(newFormatPoint));
                }  
                else
                    newFormatOperation = newFormatPoint.setStyle(cellStyle);
            }
            else if (context.SecondLine == null && context.FirstLine != null &&
                     context.FirstLine.SemanticLineType == CrTdLine.LineType.VIRTUALHEADER)
            {
                //headers 
                if (operationScopeObj.GetTdArea() != null)
                {
                    // The header branch applies only when the first line alone is given and is of
                    // type VIRTUALHEADER; with no area in the scope, both areas are used.
                    newFormatOperation =
                        tdMan.getMatrix().createHeaderLineStyleRange(context.FirstLine.VirtualLineOperation,
                            operationScopeObj.GetTdArea(), cellStyle);
                }
                else
                {
                    //no specific start area defined
                    newFormatOperation =
                        tdMan.getMatrix().createHeaderLineStyleRange(context.FirstLine.VirtualLineOperation,
                            dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea
                                .BOTH_AREAS, cellStyle);
                }
            }

            // Any other combination, such as two lines that resolve to no point, leaves the
            // operation null and ends here.
            if (newFormatOperation == null)
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral, "Could not create operation");
                return string.Empty;
            }

            //set the name
            newFormatOperation.setName(ruleId);

            //refresh UI
            EaSession.Instance.RaiseRedisplayNecessary(null);
            // The name is either the caller's or the generated one, so the caller can address this
            // rule later.
            return ruleId;
        }
    }
}
