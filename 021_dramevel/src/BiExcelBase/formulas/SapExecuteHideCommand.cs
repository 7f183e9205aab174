/*
 * Hides parts of the user interface: context menu entries, the ribbon analysis tabs or task pane
 * tabs. Execute reads the UI area from param1 and the element from param2, both
 * case-insensitively, and writes a fixed identifier into the matching hide list of the workbook's
 * UiConfig. It then asks the session's menu or task pane manager to apply the updated list at
 * once. Any missing or unrecognised value records a last error naming "Type" or "ID" and returns
 * false without touching the lists.
 */
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using System;
using System.Collections.Generic;


namespace BiExcelBase.formulas
{
    public class SapExecuteHideCommand : SapExecuteCommand
    {
        /// <summary>
        /// Expects a non-null modelApplication, which the dispatcher checks before calling. An
        /// unrecognised type is reported as an invalid "Type" whether or not param2 is given.
        /// </summary>
        public static bool Execute(String commandName, String param1, String param2, EaModelWbApplication modelApplication)
        {
            Boolean result = true;
            if (String.IsNullOrEmpty(param1))
            {
                SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Type", "", "");
                result = false;
                return result;
            }

            // param 2: List element
            switch (param1.ToLowerInvariant())
            {
                case "contextmenu":
                    if (String.IsNullOrEmpty(param2))
                    {
                        SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "ID", "", "");
                        result = false;
                        return result;
                    }
                    // Only "all" and "refresh_single" are accepted here, and each maps to one
                    // context menu identifier.
                    if (param2.ToLowerInvariant().Equals("all"))
                    {
                        AddToContextMenuHideList(modelApplication, "CONTEXT_MENU_ALL");
                    }
                    else if (param2.ToLowerInvariant().Equals("refresh_single"))
                    {
                        AddToContextMenuHideList(modelApplication, "CONTEXT_MENU_SINGLE_DP_REFRESH");
                    }
                    else
                    {
                        SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "ID", param2, "");
                        result = false;
                        return result;
                    }
                    return result;
                case "ribbon":
                    if (String.IsNullOrEmpty(param2))
                    {
                        SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "ID", "", "");
                        result = false;
                        return result;
                    }
                    // "all" is the only ribbon element accepted; it adds both the analysis tab and
                    // the analysis design tab before the visibility update, so both are hidden
                    // together.
                    if (param2.ToLowerInvariant().Equals("all"))
                    {
                        modelApplication.UiConfig.RibbonHideList.Add("RIBBON_ANALYSIS_TAB");
                        modelApplication.UiConfig.RibbonHideList.Add("RIBBON_ANALYSIS_DESIGN_TAB");
                        EaSession.Instance.Menu.UpdateAnalysisTabVisibility(modelApplication.UiConfig.RibbonHideList);
                    }
                    else
                    {
                        SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "ID", param2, "");
                        result = false;
                        return result;
                    }
                    return result;
                case "taskpane":
                    if (String.IsNullOrEmpty(param2))
                    {
                        SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "ID", "", "");
                        result = false;
                        return result;
                    }
                    // Each of the six named panes maps to its own identifier; for example,
                    // "Comments" becomes TASKPANE_COMMENTS.
                    switch (param2.ToLowerInvariant())
                    {
                        case "analysis":
                            AddToTaskPaneHideList(modelApplication, "TASKPANE_ANALYSIS");
                            break;
                        case "components":
                            AddToTaskPaneHideList(modelApplication, "TASKPANE_COMPONENTS");
                            break;
                        case "information":
                            AddToTaskPaneHideList(modelApplication, "TASKPANE_INFORMATION");
                            break;
                        case "comments":
                            AddToTaskPaneHideList(modelApplication, "TASKPANE_COMMENTS");
                            break;
                        case "designrules":
                            AddToTaskPaneHideList(modelApplication, "TASKPANE_DESIGNRULES");
                            break;
                        case "sacversions":
                            AddToTaskPaneHideList(modelApplication, "TASKPANE_SACVERSIONS");
                            break;
                        case "all":
                            // Clearing first means that after "all" the list holds TASKPANE_ALL
                            // alone, replacing any single panes hidden earlier.
                            modelApplication.UiConfig.TaskPaneHideList.Clear();
                            AddToTaskPaneHideList(modelApplication, "TASKPANE_ALL");
                            break;
                        default:
                            SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "ID", param2, "");
                            result = false;
                            return result;
                    }
                    return result;
                default:
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Type", param1, "");
                    result = false;
                    return result;
            }
        }

        /// <summary>
        /// Adds the item only if it is not already listed, then pushes the whole list to the active
        /// task pane; with no active task pane the list is still updated but no pane is told.
        /// </summary>
        private static void AddToTaskPaneHideList(EaModelWbApplication modelApplication, string item)
        {
            if (!modelApplication.UiConfig.TaskPaneHideList.Contains(item))
            {
                modelApplication.UiConfig.TaskPaneHideList.Add(item);
            }

            EaSession.Instance.TaskpaneManager.GetActiveTaskpane()?.UpdateTabVisibility(modelApplication.UiConfig.TaskPaneHideList);
        }

        /// <summary>
        /// Unlike the task pane helper, this one adds the item without checking for an existing
        /// entry, then refreshes the context menus from the full list.
        /// </summary>
        private static void AddToContextMenuHideList(EaModelWbApplication modelApplication, string item)
        {
            modelApplication.UiConfig.ContextMenuHideList.Add(item);
            EaSession.Instance.Menu.UpdateContextMenuVisibility(modelApplication.UiConfig.ContextMenuHideList);
        }   

    }

}
