/*
 * Opens a member selection dialog for a prompt variable, a planning parameter or a filter
 * characteristic, and returns the user's input string to the calling cell or command. Execute
 * turns optional reference cell coordinates into an EaRange on the active sheet and hands over to
 * SAPCallMemberSelectorImpl. That method maps the selection type text to an enum and builds an
 * APISelectorContextProvider from the object the selector type names. It then picks the dialog
 * kind from the range, screen position and selection type, and shows the dialog modally over the
 * Office window. The result is the input string on OK, false on any other close, or an Excel error
 * value after SetLastError has recorded the cause. For the filter selector types the
 * characteristic's member access mode may be switched before the dialog and put back after it
 * closes; GetDataProvider screens out filter-type and not-ready data providers so that the filter
 * path can fall back to planning functions.
 */
using Exception = System.Exception;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.pioneer.controls.selector;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.utils.lowlevel;
using System.Drawing;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.formulas;
using java.lang;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using java;

namespace BiExcelBase.formulas
{
    // Class to represent the "SAP.CallMemberSelector" call
    public class SapCallMemberSelector : SapVbaBase
    {
        #region ExecutionFromCell

        /// <summary>
        /// SAP Cell Function.
        /// </summary>
        public static object Execute(string commandName, string dpKey, string selectorType, string name, long refSheetId, int refRow, int refCol, string selectionType)
        {
            // if refsheetId < 0 then these arguments are ignored.
            if (refSheetId < 0L || refRow < 0 || refCol < 0)
            {
                // A negative sheet id, row or column skips cell resolution, so the dialog gets
                // neither a range nor a screen position and its kind is then chosen by selection
                // type alone: a value help control for Single, the full member selector dialog
                // otherwise.
                return SAPCallMemberSelectorImpl(commandName, dpKey, selectorType, name, null, null, selectionType);
            }

            // Context setup from Workbook level.
            EaModelWbApplication eaWbApplication = EaSession.Instance.ActiveWbApplication;
            // The active sheet is what the reference sheet is compared against, and its id is the
            // fallback used for the sheet lookup just below.
            EaWorksheet eaActiveSheet = eaWbApplication.GetActiveSheet();

            string activeSheetId = eaActiveSheet.PioneerSheetId;

            //Convert XLRange to Range
            EaRange refEaRange = new EaRange();
            // The sheet is looked up by its internal id first; if no sheet has that id, the active
            // sheet is used instead, so an unknown refSheetId acts like the active sheet and
            // passes the check below.
            EaWorksheet refEaSheet = eaWbApplication.ItemManager.GetEaWorksheetByInternalId(refSheetId) ?? eaWbApplication.ItemManager.GetEaWorksheetById(activeSheetId);
            // This is a reference comparison of the worksheet wrappers; a reference cell on any
            // other sheet ends the call with #REF! instead of opening a dialog.
            if (eaActiveSheet != refEaSheet)
            {
                // Records the failing command and error number so the cell returns an error value
                // while the detailed error stays available to the caller.
                SetLastError(
                    commandName,
                    CrExceptionHelper.ApiErrorNumber.ErrActionCurrentlyNotAllowed, // "Not in proper context to execute this function. This formula can only be executed on values located on same sheet on which it is executed.";
                    "",
                    "",
                    "");
                return new EaExcelErrValue(
                    EaXlOprErrValueEnum.ErrRef);
            }

            // The column is passed before the row; keep this argument order matched to GetCell's
            // parameters when changing the call.
            refEaRange.CreateFromXlRange(
                eaActiveSheet.Worksheet.GetCells().GetCell(
                    refCol,
                    refRow), 
                refEaSheet);
            
            // Passing the resolved range and no screen position makes the Impl place an in-sheet
            // value help control over that cell.
            return SAPCallMemberSelectorImpl(commandName, dpKey, selectorType, name, refEaRange, null, selectionType);
        }

        #endregion

        #region ExecuteFromCommand

        /// <summary>
        /// Execute command from a SAP command.
        /// </summary>
        /// <param name="commandName"></param>
        /// <param name="dpKey"></param>
        /// <param name="selectorType"></param>
        /// <param name="name"></param>
        /// <param name="eaRange">Range to position the selector on the screen. Can be NULL.</param>
        /// <param name="screenPosition">Relative position to position the selector on the screen. Can be NULL. It should have a "valid" ScreenPosition.</param>
        /// <param name="selectionType"></param>
        /// <returns></returns>
        public static object SAPCallMemberSelectorImpl(string commandName, string dpKey, string selectorType, string name, EaRange eaRange, Point? screenPosition, string selectionType)
        {
            // The outer try receives anything thrown from the inner catch's restart handling and
            // passes it to the session's unhandled-exception processing, after which execution
            // falls through to the final #N/A.
            try
            {
                // The inner try turns any failure while building or showing the selector into a
                // general API error before handing the exception to the restart helper.
                try
                {
                    // Filled by exactly one of the selector-type branches below; it carries the
                    // members, the selection capabilities and, after OK, the user's input string.
                    APISelectorContextProvider compList = null;
                    // Keeps the characteristic's member access mode from before the filter
                    // branches switch it, so it can be put back once the dialog closes; it stays
                    // null for every other selector type.
                    IMemberAccessMode refMam = null;
                    // Set only in the filter branches; the restore step after the dialog reads it
                    // only when refMam is non-null, and refMam is set only in those same branches.
                    ICrCharacteristic characteristic = null;
                    EaModelWbApplication eaWbApplication = EaSession.Instance.ActiveWbApplication;
                    // NotDefined means no selection type is pushed to the context provider, so it
                    // keeps its own default; this happens when selectionType matches none of the
                    // three recognised names.
                    EaUdfSetFilterByDropDownBox.SelectionTypeEnum selectType = EaUdfSetFilterByDropDownBox.SelectionTypeEnum.NotDefined;

                    // Case-insensitive comparison with the enum member's name, so "single",
                    // "SINGLE" and "Single" all map to Single.
                    if (string.Compare(selectionType, EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Single.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        selectType = EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Single;
                    }
                    else if (string.Compare(selectionType, EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Multiple.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        selectType = EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Multiple;
                    }
                    else if(string.Compare(selectionType, "MULTIPLEBYRANGE", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // Selection by range needs somewhere to anchor the control; with neither a
                        // range nor a screen position the call ends with #N/A.
                        if (eaRange == null && !screenPosition.HasValue)
                        {
                            SetLastError(
                                commandName,
                                CrExceptionHelper.ApiErrorNumber.ErrRangeSelectionNotPossible, // "Selection by range cannot be done in this context. No range or position available.";
                                "",
                                "",
                                "");
                            return new EaExcelErrValue(
                                EaXlOprErrValueEnum.ErrNA);
                        }
                        selectType = EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelectorByRange;
                    }

                    // The branch is chosen by case-insensitive comparison of selectorType: PROMPT,
                    // the two PLAN_PARAMETER forms, or the four FILTER forms; any other text
                    // reaches the #VALUE! branch at the end.
                    if (selectorType.Equals(
                        "PROMPT",
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Starts empty, so a case that loads no variables leads to the invalid or
                        // missing name error below.
                        var variables = new List<CrVariable>();

                        // With a merged variable runtime all variables come from the container,
                        // but only when dpKey is empty, "ALL" or names a known data provider; an
                        // unknown key leaves the list empty.
                        if (eaWbApplication.VariableContainer.MergedRuntime)
                        {
                            if (string.IsNullOrEmpty(dpKey) || 
                                string.Compare(dpKey, "ALL", StringComparison.InvariantCultureIgnoreCase) == 0 ||
                                eaWbApplication.DataProviderManager.GetDataProvider(
                                    dpKey) != null)
                            {
                                variables =
                                    eaWbApplication.VariableContainer.GetVariables(false);
                            }
                        }
                        else
                        {
                            // Without a merged runtime, only the variables tied to the given data
                            // provider key are searched.
                            variables =
                                eaWbApplication.VariableContainer.GetVariables(
                                    dpKey);
                        }

                        // try to get requested variable
                        dramevel.ip.bi.@base.application.variables.IVariable variable = null;        
                       
                        // Linear search in which the first variable whose technical name or text
                        // equals name exactly (case-sensitive) wins; each entry yields either its
                        // characteristic member variable or its plain variable.
                        foreach (CrVariable var in variables)
                        {
                            if (var.IsCharacteristicMemberVariable)
                            {
                                variable = var.CharacteristicMemberVariable;
                            }
                            else
                            {
                                variable = var.Variable;
                            }
                            if (variable.getTechnicalName().Equals(name) ||
                                    variable.getText().Equals(name))
                            {
                                break;
                            }
                            // Reset after a miss so that, once the loop finishes without a match,
                            // variable is null and the error handling below applies.
                            variable = null;
                        }

                        // Only characteristic member variables can drive a selector; any other
                        // variable kind casts to null here.
                        var cmVariable = variable as ICharacteristicMemberVariable;

                        // No variable matched: an empty name is reported as a missing parameter, a
                        // non-empty one as an invalid parameter carrying the given value.
                        if (variable == null)
                        {
                            //Handling For special error code when characteristic name is empty.
                            if (string.IsNullOrEmpty(name))
                            {
                                SetLastError(
                                    commandName,
                                    CrExceptionHelper.ApiErrorNumber.ErrMissingParam, 
                                    "Name",
                                    "",
                                    "");
                            }
                            else
                            {
                                SetLastError(
                                    commandName,
                                    CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, 
                                    "Name",
                                    name,
                                    "");
                            }
                            return new EaExcelErrValue(
                                EaXlOprErrValueEnum.ErrNA);
                        }

                        // The name matched a variable that is not a characteristic member
                        // variable; the call returns #N/A without recording a separate error.
                        if (cmVariable == null)
                        {
                            return new EaExcelErrValue(
                                EaXlOprErrValueEnum.ErrNA);
                        }

                        // The selector context is built around the found variable, so the dialog
                        // lists that variable's members.
                        compList = new APISelectorContextProvider(cmVariable);

                        //Set SelectionType
                        if (selectType != EaUdfSetFilterByDropDownBox.SelectionTypeEnum.NotDefined)
                        {
                            // SetSelectionType reports failure through its returned error number
                            // rather than by throwing; anything other than ErrNone is recorded and
                            // ends the call with #N/A.
                            var selectTypeAPIError = compList.SetSelectionType(selectType);

                            if (selectTypeAPIError != CrExceptionHelper.ApiErrorNumber.ErrNone)
                            {
                                SetLastError(
                                    commandName,
                                    selectTypeAPIError,
                                    "",
                                    "",
                                    "");

                                return new EaExcelErrValue(
                                    EaXlOprErrValueEnum.ErrNA);
                            }
                        }
                    }
                    else if (selectorType.Equals(
                        "PLAN_PARAMETER",
                        StringComparison.InvariantCultureIgnoreCase) ||
                        selectorType.Equals(
                        "PLAN_PARAMETER_WITH_MASTER_DATA",
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        // In the planning parameter case dpKey names a planning object, not a
                        // query data provider.
                        var planObject =
                            eaWbApplication.PlanningObjectManager.GetPlanObject(
                                dpKey);

                        if (planObject == null)
                        {
                            SetLastError(
                                commandName,
                                CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, // "Data Provider {0} has not been found."; this is not the proper error code !
                                dpKey,
                                "",
                                "");
                            return new EaExcelErrValue(
                                EaXlOprErrValueEnum.ErrNA);
                        }

                        // The planning object wrapper exists but holds no planning object yet, so
                        // there are no input variables to search.
                        if (planObject.PlanningObject == null)
                        {
                            SetLastError(
                                commandName,
                                CrExceptionHelper.ApiErrorNumber.ErrNoResultAvailable, // "Data Provider {0} cannot be accessed, since no associated Planning Function has been executed yet.";
                                dpKey,
                                "",
                                "");
                            return new EaExcelErrValue(
                                EaXlOprErrValueEnum.ErrNA);
                        }

                        IVariable variable = null;

                        // The search below uses the same first-match rule as the prompt case:
                        // exact technical name or exact text.
                        var inputVariables = planObject.PlanningObject.InputVariables;

                        foreach (IVariable var in inputVariables)
                        {
                            variable = var;
                            if (variable.getTechnicalName().Equals(name) ||
                                    variable.getText().Equals(name))
                            {
                                break;
                            }
                            variable = null;
                        }

                        // As in the prompt case, only a characteristic member variable can be
                        // handed to the selector context.
                        var cmVariable = variable as ICharacteristicMemberVariable;

                        if (variable == null)
                        {
                            //Handling For special error code when characteristic name is empty.
                            if (string.IsNullOrEmpty(name))
                            {
                                SetLastError(
                                    commandName,
                                    CrExceptionHelper.ApiErrorNumber.ErrMissingParam,
                                    "Name",
                                    "",
                                    "");
                            }
                            else
                            {
                                SetLastError(
                                    commandName,
                                    CrExceptionHelper.ApiErrorNumber.ErrInvalidParam,
                                    "Name",
                                    name,
                                    "");
                            }
                            return new EaExcelErrValue(
                                EaXlOprErrValueEnum.ErrNA);
                        }

                        // A matching input variable of another kind gives #N/A without a recorded
                        // error.
                        if (cmVariable == null)
                        {
                            return new EaExcelErrValue(
                                EaXlOprErrValueEnum.ErrNA);
                        }

                        // Built from the planning function's input variable; the selection type
                        // and, for the master data form, the access mode are applied to it next.
                        compList = new APISelectorContextProvider(cmVariable);

                        //Set SelectionType
                        if (selectType != EaUdfSetFilterByDropDownBox.SelectionTypeEnum.NotDefined)
                        {
                            // Same handling as the prompt case: a non-ErrNone result is recorded
                            // and the dialog is not opened.
                            var selectTypeAPIError = compList.SetSelectionType(selectType);

                            if (selectTypeAPIError != CrExceptionHelper.ApiErrorNumber.ErrNone)
                            {
                                SetLastError(
                                    commandName,
                                    selectTypeAPIError,
                                    "",
                                    "",
                                    "");

                                return new EaExcelErrValue(
                                    EaXlOprErrValueEnum.ErrNA);
                            }
                        }

                        //Set MemberAccessor
                        if (selectorType.Equals(
                                "PLAN_PARAMETER_WITH_MASTER_DATA",
                                StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Only the _WITH_MASTER_DATA form asks the context provider to read
                            // members in the MASTER_DATA access mode.
                            var maAPIError = compList.SetAccessMode(
                                "MASTER_DATA");

                            // A failure to set the access mode is recorded with SetLastError, but
                            // the call does not return here, so the dialog still opens with the
                            // context as it stands.
                            if (maAPIError != CrExceptionHelper.ApiErrorNumber.ErrNone)
                            {
                                SetLastError(
                                    commandName,
                                    maAPIError,
                                    "",
                                    "",
                                    "");
                            }
                        }
                    }
                    else if (selectorType.Equals(
                        "FILTER",
                        StringComparison.InvariantCultureIgnoreCase) ||
                        selectorType.Equals(
                        "FILTER_MASTERDATA",
                        StringComparison.InvariantCultureIgnoreCase) ||
                        selectorType.Equals(
                        "FILTER_NEW_LINES",
                        StringComparison.InvariantCultureIgnoreCase) ||
                        selectorType.Equals(
                        "FILTER_NEW_LINES_WITH_MASTER_DATA",
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        // GetDataProvider gives null for an empty key, an unknown key, a
                        // filter-type data source or a query view that is not ready; in each of
                        // these cases the key is next tried as a planning function.
                        var provider = GetDataProvider(
                            dpKey);

                        // Stays null when a query data provider was found; the error
                        // classification below uses it to tell the two sources apart.
                        CrPlanningFunctionUsage pf = null;
                        if (provider != null)
                        {
                            characteristic = provider.CrQueryView.GetCharacteristic(
                                name);
                        }
                        else
                        {
                            // The key is looked up among planning objects and kept only if it is a
                            // planning function usage; other planning object kinds become null and
                            // are reported as an invalid data source.
                            pf = eaWbApplication.PlanningObjectManager.GetPlanObject(
                                dpKey) as CrPlanningFunctionUsage;

                            if (pf == null)
                            {
                                SetLastError(
                                    commandName,
                                    CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, // "Data Provider {0} has not been found."; this is not the proper error code !
                                    dpKey,
                                    "",
                                    "");
                                return new EaExcelErrValue(
                                    EaXlOprErrValueEnum.ErrNA);
                            }
                            if (pf.PlanningObject == null)
                            {
                                SetLastError(
                                    commandName,
                                    CrExceptionHelper.ApiErrorNumber.ErrNoResultAvailable, // "Data Provider {0} cannot be accessed, since no associated Planning Function has been executed yet.";
                                    dpKey,
                                    "",
                                    "");
                                return new EaExcelErrValue(
                                    EaXlOprErrValueEnum.ErrNA);
                            }

                            // The characteristic is taken from the planning function's own
                            // selector; a missing selector or an unknown name leaves
                            // characteristic null and leads to the name errors below.
                            var cpf = pf.PlanningObject as CrPlanningFunction;
                            if (cpf != null)
                            {
                                var bicsCharacteristic =
                                    cpf.BicsPlanningFunction.getSelector()?.getCharacteristic(name);

                                if (bicsCharacteristic != null)
                                {
                                    // Wraps the raw BICS characteristic so the rest of this branch
                                    // can use the same CrCharacteristic interface as the query
                                    // path.
                                    characteristic = new CrCharacteristic
                                    {
                                        BicsObject = bicsCharacteristic
                                    };
                                }
                            }
                        }

                        // Handling Big Error scenario for FILTER*
                        if (characteristic == null)
                        {
                            // Errors are classified in order: no data provider and no planning
                            // function, then an empty name, then an unknown name; all of them end
                            // with #N/A.
                            if (provider == null && pf == null)
                            {
                                SetLastError(
                                    commandName,
                                    CrExceptionHelper.ApiErrorNumber.ErrDSInvalid,
                                    dpKey,
                                    "",
                                    "");
                            }
                            else if (string.IsNullOrEmpty(name))
                            {
                                SetLastError(
                                    commandName,
                                    CrExceptionHelper.ApiErrorNumber.ErrMissingParam, 
                                    "Name",
                                    "",
                                    "");
                            }
                            else
                            {
                                SetLastError(
                                    commandName,
                                    CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, 
                                    "Name",
                                    name,
                                    "");
                            }
                            return new EaExcelErrValue(
                                EaXlOprErrValueEnum.ErrNA);
                        }

                        // A characteristic that cannot hold a selection state cannot be filtered
                        // through the selector, so the call returns #N/A without recording an
                        // error.
                        if (!characteristic.Characteristic.supportsSelectionState())
                        {
                            return new EaExcelErrValue(
                                EaXlOprErrValueEnum.ErrNA);
                        }

                        //handle MasterMemberaccessMode
                        bool createNewLinesInCntrl = false;
                        // The master data forms remember the current access mode in refMam and
                        // switch to the mode named MASTER_DATA when it exists and differs; only a
                        // switch for FILTER_NEW_LINES_WITH_MASTER_DATA turns on new-lines
                        // handling.
                        if (selectorType.Equals(
                            "FILTER_MASTERDATA", StringComparison.InvariantCultureIgnoreCase) ||
                            selectorType.Equals(
                            "FILTER_NEW_LINES_WITH_MASTER_DATA", StringComparison.InvariantCultureIgnoreCase))
                        {
                            refMam = characteristic.Characteristic.getMemberAccessMode();
                            var masterMam =
                                characteristic.Characteristic.getMemberAccessModes().get("MASTER_DATA") as IMemberAccessMode;

                            // avoid calling because unique name locking causes UI flikering
                            if (masterMam != null && characteristic.Characteristic.getMemberAccessMode() != null && 
                                !characteristic.Characteristic.getMemberAccessMode().getName().Equals(
                                masterMam.getName()))
                            {
                                characteristic.Characteristic.setMemberAccessMode(
                                    masterMam);
                                // If the characteristic is already in MASTER_DATA mode no switch
                                // happens, so new-lines handling stays off for this selector type.
                                createNewLinesInCntrl =
                                    selectorType.Equals(
                                        "FILTER_NEW_LINES_WITH_MASTER_DATA",
                                        StringComparison.InvariantCultureIgnoreCase);
                            }
                        }

                        // FILTER_NEW_LINES works the same way with the access mode named "P"; here
                        // new-lines handling is turned on only through the hierarchy step below,
                        // not by the characteristic switch itself.
                        if (selectorType.Equals(
                            "FILTER_NEW_LINES", StringComparison.InvariantCultureIgnoreCase))
                        {
                            refMam = characteristic.Characteristic.getMemberAccessMode();
                            var pModeMA =
                                characteristic.Characteristic.getMemberAccessModes().get("P") as IMemberAccessMode;

                            // avoid call because unique name locking causes UI flikering
                            if (pModeMA != null && characteristic.Characteristic.getMemberAccessMode() != null && 
                                !characteristic.Characteristic.getMemberAccessMode().getName().Equals(
                                pModeMA.getName()))
                            {
                                characteristic.Characteristic.setMemberAccessMode(
                                    pModeMA);
                            }

                            // With a hierarchy assigned, the hierarchy's own access mode must also
                            // be aligned with the "P" mode, otherwise hierarchy members would
                            // still be read under its previous mode.
                            if (characteristic.Characteristic.isHierarchyAssigned())
                            {
                                var hierarchy =
                                    characteristic.Characteristic.getHierarchy();

                                var memberAccessModesDisp = hierarchy.getMemberAccessModes();
                                if (memberAccessModesDisp != null)
                                {
                                    var memberAccessModes =
                                        memberAccessModesDisp.iterator();
                                    // Walks the hierarchy's Java collection of access modes; each
                                    // mode whose name equals the "P" mode's name is set on the
                                    // hierarchy and marks the selector for new-lines handling.
                                    while (memberAccessModes.hasNext())
                                    {
                                        var mamDisp = memberAccessModes.next();
                                        var memberAccessMode =
                                            mamDisp as IMemberAccessMode;
                                        if (memberAccessMode != null
                                            && pModeMA != null
                                            && pModeMA.getName().Equals(
                                                memberAccessMode.getName()))
                                        {
                                            hierarchy.setMemberAccessMode(
                                                memberAccessMode);
                                            createNewLinesInCntrl = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Built after any access mode switch above, so it wraps the characteristic
                        // in the mode it now has.
                        compList = new APISelectorContextProvider(characteristic);

                        //At this stage do not set the variable context based on memberAccessMode

                        if (createNewLinesInCntrl)
                        {
                            // The capability overrides apply only when new-lines handling was
                            // turned on and the provider exposes the concrete
                            // CrSelectorSelectionCapabilities type; otherwise the default
                            // capabilities stay.
                            var selCapabilities =
                                compList.SelectionCapabilities as CrSelectorSelectionCapabilities;
                            if (selCapabilities != null)
                            {
                                //force to have also READ member contexts when calling setSelectorState() on value help from the assigned hierarchy modes
                                selCapabilities.setSupportsLeafOnlySelection(true);
                                //will force to have also READ member state when calling setSelectorState() on value help from the assigned hierarchy modes
                                selCapabilities.setSupportsMultipleComponents(false);
                                //value help initialized in MULTIPLE mode automatically assumes you want to set a filter if you confirm [OK], will force to use just the inputField value
                                selCapabilities.setSupportsSingleMember(true);
                            }
                        }

                        //Set SelectionType
                        if (selectType != EaUdfSetFilterByDropDownBox.SelectionTypeEnum.NotDefined)
                        {
                            // The selection type is applied after the capability overrides, in the
                            // same way as in the other branches; a failing result ends the call
                            // with #N/A.
                            var selectTypeAPIError = compList.SetSelectionType(selectType);

                            if (selectTypeAPIError != CrExceptionHelper.ApiErrorNumber.ErrNone)
                            {
                                SetLastError(
                                    commandName,
                                    selectTypeAPIError,
                                    "",
                                    "",
                                    "");

                                return new EaExcelErrValue(
                                    EaXlOprErrValueEnum.ErrNA);
                            }
                        }
                    }
                    else
                    {
                        //Handling For ErrorCode when Command Name Is Empty
                        if (string.IsNullOrEmpty(selectorType))
                        {
                            // An empty selector type is reported as a missing parameter named
                            // "Selector Type".
                            SetLastError(
                                commandName,
                                CrExceptionHelper.ApiErrorNumber.ErrMissingParam,
                                "Selector Type",
                                "",
                                "");
                        }
                        else
                        {
                            // Any text other than the recognised selector types is reported as an
                            // invalid parameter together with the given value.
                            SetLastError(
                                commandName,
                                CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, 
                                "Selector Type",
                                selectorType,
                                "");
                        }
                        // Unlike the other failure paths, which return #N/A, an unrecognised
                        // selector type returns #VALUE!.
                        return new EaExcelErrValue(
                            EaXlOprErrValueEnum.ErrValue);
                    }

                    // Last guard before any UI is created; without a selector context no dialog is
                    // shown.
                    if (compList == null)
                    {
                        return new EaExcelErrValue(
                            EaXlOprErrValueEnum.ErrNA);
                    }

                    // The dialog is created, shown and disposed inside this DPI context block, and
                    // the block's scope ends when the method returns from within it.
                    using (new DefaultWinFormsDpiContextBlock(null))
                    {
                        CnBaseDialog memberSelector;

                        // Create the selector
                        if (eaRange != null)
                        {
                            // This sheet check is repeated here because commands can call the Impl
                            // directly with a range, bypassing the check in Execute.
                            var activeEaSheet = eaWbApplication.GetActiveSheet();

                            var currentEaRange = eaRange.Worksheet;

                            if (activeEaSheet != currentEaRange)
                            {
                                SetLastError(
                                    commandName,
                                    CrExceptionHelper.ApiErrorNumber.ErrActionCurrentlyNotAllowed, // "Not in proper context to execute this function. This formula can only be executed on values located on same sheet on which it is executed.";
                                    "",
                                    "",
                                    "");
                                return new EaExcelErrValue(
                                    EaXlOprErrValueEnum.ErrRef);
                            }

                            var hlpCtrl = new CnInSheetValueHelpControl
                            {
                                MembersContextProvider = compList
                            };

                            // A range that no longer resolves to an Excel range cannot supply a
                            // cell rectangle to anchor the control, so the call ends with #REF!.
                            var xlRange = eaRange.GetXlRange();

                            if (xlRange == null)
                            {
                                SetLastError(
                                commandName,
                                CrExceptionHelper.ApiErrorNumber.ErrActionCurrentlyNotAllowed, // "Not in proper context to execute this function. This formula can only be executed on values located on same sheet on which it is executed.";
                                "",
                                "",
                                "");
                                return new EaExcelErrValue(
                                    EaXlOprErrValueEnum.ErrRef);
                            }

                            var mdProvider = EaSession.Instance.SheetMetadataProvider;

                            // Invalidate is called before CellBorderOf and DesktopRectangle are
                            // read; keep this order so the rectangle lookups come after the
                            // invalidation.
                            mdProvider.Invalidate();

                            // The control is anchored to the cell's border rectangle within the
                            // desktop rectangle that the metadata provider reports.
                            hlpCtrl.
                                SetCellRectangle(mdProvider.CellBorderOf(xlRange),
                                mdProvider.DesktopRectangle);

                            memberSelector = hlpCtrl;
                        }
                        else if (screenPosition != null)
                        {
                            var hlpCtrl = new CnInSheetValueHelpControl
                            {
                                MembersContextProvider = compList
                            };

                            memberSelector = hlpCtrl;

                            // The position (-1, -1) means "at the mouse pointer", so the control
                            // opens at the current cursor position; any other point is used as
                            // given.
                            if ((screenPosition.Value.X == -1) &&
                                (screenPosition.Value.Y == -1))
                            {
                                memberSelector.Location =
                                    Cursor.Position;
                            }
                            else
                            {
                                memberSelector.Location =
                                    screenPosition.Value;
                            }
                        }
                        else if(selectType == EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Single)
                        {
                            var hlpCtrl = new CnValueHelpControl
                            {
                                MembersContextProvider = compList
                            };

                            memberSelector = hlpCtrl;
                        }
                        else
                        {
                            memberSelector = new CnMemberSelectorDialog
                            {
                                MembersContextProvider = compList
                            };
                        }

                        // Shown modally with the Office application's main window handle as owner,
                        // so the call blocks until the user closes the dialog.
                        DialogResult result =

                                memberSelector.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                        
                        string userSelection = null;
                        // Only OK reads the input string from the context provider's component
                        // list; any other close leaves userSelection null.
                        if (result == DialogResult.OK)
                        {
                            userSelection = compList.getCompList().getInputString();
                        }

                        // The dialog is disposed before the access mode is restored and before
                        // either return below.
                        memberSelector.Dispose();

                        // Restores the access mode saved before the switch, but only when one was
                        // saved and the current mode's name differs from it.
                        if (refMam != null && 
                            characteristic.Characteristic.getMemberAccessMode() != null &&
                            !characteristic.Characteristic.getMemberAccessMode().getName().Equals(
                            refMam.getName()))
                        {
                            //re-set, but do not open unique name locking
                            characteristic.Characteristic.setMemberAccessMode(
                                refMam);
                        }

                        // A cancelled or otherwise dismissed dialog returns boolean false rather
                        // than an error value, so callers can tell a cancel apart from a failure.
                        if (userSelection == null)
                        {
                            return false;
                        }

                        //return the new setup state
                        return userSelection;
                    }

                }
                catch (Exception exception)
                {
                    // Any exception inside the inner try is first recorded as a general API error
                    // for this command.
                    SetLastError(
                        commandName,
                        CrExceptionHelper.ApiErrorNumber.ErrGeneral,
                        "",
                        "",
                        "");

                    // The exception goes to the restart helper; anything it throws is handled by
                    // the outer catch.
                    CrSession.Instance.ExceptionHelper.ThrowRestartException(
                        exception);
                }
            }
            catch(Exception exception)
            {
                // Final handling for exceptions from either level; execution then continues to the
                // #N/A return below.
                EaSession.Instance.ProcessUnhandledException(exception);
            }
            // Reached only after an exception has been handled, since every other path returns
            // earlier.
            return new EaExcelErrValue(
                EaXlOprErrValueEnum.ErrNA);
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Resolves dpKey to a query data provider usable for characteristic lookup; a null result
        /// lets the filter branch try the key as a planning function instead.
        /// </summary>
        private static ICrDataProvider GetDataProvider(
            string dpKey)
        {
            ICrDataProvider provider = null;

            // An empty key returns null without asking the data provider manager.
            if (string.IsNullOrEmpty(dpKey))
            {
                return null;
            }

            provider =
                EaSession.Instance.ActiveWbApplication.DataProviderManager.GetDataProvider(
                    dpKey);

            if (provider == null)
            {
                return null;
            }

            // Check if DataProvider is a filter instead of query. Return NULL in this case.
            if (provider.DataSourceInfo != null && provider.DataSourceInfo.Type == "Filter")
            {
                return null;
            }

            // A provider whose query view is not ready yields null, so the caller falls through to
            // the planning-function lookup and, if that fails, reports an invalid data source.
            if (!provider.IsQueryViewReady())
            {
                return null;
            }

            return provider;
        }

        #endregion
    }
}
