/*
 * Restores the default visibility of the context menu, the ribbon tab or the task pane. It clears
 * the matching hide list in the application's UI configuration and pushes it to the menu or task
 * pane. Type in param1 and ID in param2 are compared case-insensitively, and "default" is the only
 * ID accepted. Both must be non-empty; a missing one is reported and ends the call.
 */
using System;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;

namespace BiExcelBase.formulas
{
    /// <summary>
    /// Implements the execution of the SAP() idf show command
    /// </summary>
    public class SapExecuteShowCommand : SapExecuteCommand
    {
        public static bool Execute(
            string commandName,
            string param1,
            string param2,
            EaModelWbApplication modelApplication)
        {
            // check input parameter
            if (string.IsNullOrEmpty(param1))
            {
                // Type is missing!
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Type", "", "");
                return false;
            }

            if (string.IsNullOrEmpty(param2))
            {
                // Id is missing!
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam,"ID", "", "");
                return false;
            }

            // start...
            bool returnValue = true;

            // The switch covers the context menu and ribbon; the task pane and unknown types fall
            // through its default case and are handled by the check after it.
            switch (param1.ToLowerInvariant())
            {
                case "contextmenu":
                    {
                        if (!param2.ToLowerInvariant().Equals("default"))
                        {
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam,"ID", param2, "");
                            returnValue = false;
                        }
                        else
                        {
                            // Without a workbook application nothing is cleared, yet the call
                            // still returns true.
                            if (modelApplication != null)
                            {
                                modelApplication.UiConfig.ContextMenuHideList.Clear();
                                EaSession.Instance.Menu.UpdateContextMenuVisibility(modelApplication.UiConfig.ContextMenuHideList);
                            }
                        }
                        break;
                    }
                case "ribbon":
                    {
                        if (!param2.ToLowerInvariant().Equals("default"))
                        {
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "ID", param2, "");
                            returnValue = false;
                        }
                        else
                        {
                            if (modelApplication != null)
                            {
                                modelApplication.UiConfig.RibbonHideList.Clear();

                                // Show custom ribbon tab item
                                EaSession.Instance.Menu.UpdateAnalysisTabVisibility(modelApplication.UiConfig.RibbonHideList);
                            }
                        } 

                        // we only support the default ribbon extension
                        break;
                    }
                // An unknown type such as toolbar passes through here silently but is still
                // rejected below with an invalid Type error.
                default:
                {
                    // skip error; customers may have more types
                        break;
                    }
            }

            // TaskPane
            if (param1.ToLowerInvariant().Equals("taskpane"))
            {
                // For example, Type TaskPane with ID Default clears the task pane hide list, while
                // ID All is reported as an invalid ID.
                if (!param2.ToLowerInvariant().Equals("default"))
                {
                    SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "ID", param2, "");
                    returnValue = false;
                }
                else
                {
					// we only do the following if called within a wb
                    if (modelApplication != null)
                    {
                        // show TaskPane Pane
                        modelApplication.UiConfig.TaskPaneHideList.Clear();
                        // Refreshes the tabs of the pane returned as the active task pane.
                        EaSession.Instance.TaskpaneManager.GetActiveTaskpane().UpdateTabVisibility(modelApplication.UiConfig.TaskPaneHideList);
                    }
                }
            }
            else if (!param1.ToLowerInvariant().Equals("contextmenu") && !param1.ToLowerInvariant().Equals("ribbon"))
            {
                // Reached for any type other than the three handled ones; context menu and ribbon
                // have already run in the switch, so they are excluded here.
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Type", param1, "");
                returnValue = false;
            }

            return returnValue;
        }
    }
}
