using System;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.controls.cbar
{
    /// <summary>
    /// Class is used to send status information to the Excel Context Menus
    /// </summary>
    public class EaExcelContextMenu
    {
        #region Members

        // The XMLAnalysisDesign DPIO Native ContextMenu
        private readonly ICrCommandBar _excelNormalContextMenu;

        // The XMLAnalysisDesign DPIO Native ContextMenu on Page Break Preview sheets
        private readonly ICrCommandBar _excelPageBreakContextMenu;
        private const int INSERT_COMMENT_CONTROL_ID = 2031;
        private const int DELETE_COMMENT_CONTROL_ID = 1592;
        private const int DELETE_COMMENT_CONTROL_ID_2016 = 33528;
        private const int SHOW_HIDE_COMMENT_CONTROL_ID = 1593;
        private const int SHOW_HIDE_COMMENT_CONTROL_ID_2016 = 33162;
        private const int EDIT_COMMENT_CONTROL_ID = 2056;
        private const int HIDE_COMMENT_CONTROL_ID = 1594;
        private const int HIDE_COMMENTS_CONTROL_ID = 1595;
        private const int PASTE_MENU_CONTROL_ID = 22;
        private const int LINK_CONTROL_ID = 1576;
        private const int CUT_CONTROL_ID = 21;
        private const int COPY_CONTROL_ID = 19;
        private const int PASTE_CONTROL_ID = 20;
        private const int PASTE_SPECIAL_CONTROL_ID = 21437;

        private readonly List<int> _allowedExcelNativeControlIdList = new List<int>();

        /// <summary>Flag, indicating, wether our unsupportive Context menu commands are visible</summary>
        private bool _showExcelControlsInAoGrid;

        /// <summary>
        /// Remembers the last empty or grid decision so that a settings change can reapply it
        /// without needing a new command context.
        /// </summary>
        private bool _lastContextIsEmpty;

        /// <summary>
        /// These nullable caches hold the last state applied to the menus. Null means unknown and
        /// forces the next update to be applied; they are nulled after a failure.
        /// </summary>
        private bool? _lastExcelNativeContextMenuVisibility;
        private bool? _lastCommentsAllowedInCurrentContext;
        private bool _doCommentsRequireResetOfContextMenu;
        private int? _lastCountOfCommandContextViews;

        private GridConfiguration _gridConfiguration;

        private bool _showCutCopyPasteInGridContextMenu;

        #endregion

        #region Construction

        public EaExcelContextMenu()
        {
            // The settings must be read before the menus are looked up, because later updates
            // depend on the cached flags.
            AttachToExcelCommandsInGridContextMenuSetting();

            _excelNormalContextMenu = GetExcelNormalContextMenu();
            _excelPageBreakContextMenu = GetExcelPageBreakContextMenu();

            MapUiConfigConstants();
        }

        private void AttachToExcelCommandsInGridContextMenuSetting()
        {
            _gridConfiguration = new GridConfiguration();
            _showExcelControlsInAoGrid = _gridConfiguration.ExcelCommandsInGridContextMenu.Value;
            _showCutCopyPasteInGridContextMenu = _gridConfiguration.ShowCutCopyPasteInGridContextMenu.Value;

            _gridConfiguration.ExcelCommandsInGridContextMenu.ValueChanged += ExcelCommandsInGridContextMenu_ValueChanged;
            _gridConfiguration.ShowCutCopyPasteInGridContextMenu.ValueChanged += ShowCutCopyPasteInGridContextMenu_ValueChanged;
        }

        /// <summary>
        /// When the context changus (section IV vs. Section V) the context menu has to be updated.
        /// </summary>
        /// <param name="iSender">event sender</param>
        /// <param name="iEventArgs">event arguments</param>
        public virtual void ContextChanged(Object iSender, CoContextChangedEventArgs iEventArgs)
        {
            UpdateContext(iEventArgs.CommandContext);
        }
        #endregion 

        #region External Context Menu Management


        /// <summary>
        /// <see cref="GetExcelPageBreakContextMenu"/>
        /// </summary>
        private static ICrCommandBar GetExcelNormalContextMenu()
        {
            ICrCommandBar excelContextMenu = EaSession.Instance.XlApplication.CommandBars.GetItem(CnConstants.EXCEL_CONTEXT_MENU_NAME);

            CoLogger.Write("Found context menu for Normal mode at index " + excelContextMenu.Index, CoLogger.Severity.Verbose);
            return excelContextMenu;
        }

        /// <summary>
        /// <para>Retrieves the Excel context menu for the "Page Break Preview" mode.
        /// Under the hood it uses the naming convention of the normal menu and looks for the menu
        /// with a matching name and a index offset of 3.
        /// On failure (an compatible context menu could not be found with the expected index)
        /// every menu item with a name maching the "normal" context menu with an index higher than 
        /// the normal context menu will be tested, if it fits the criteria.</para>
        /// <para><b>Note:<br/>This is a very fragile construct, as it relies on the expectation
        /// that Excel does not change the ordering or adds new context menus. It might
        /// fail on application updates or different patche or service pack levels. At the moment there
        /// is no better way to detect the correct context menu.</b></para>
        /// </summary>
        private static ICrCommandBar GetExcelPageBreakContextMenu()
        {
            ICrCommandBar excelContextMenu = null;

            // If the normal menu is null, the page-break menu is also treated as not found and
            // null is returned.
            ICrCommandBar normalMenu = GetExcelNormalContextMenu();
            if (normalMenu != null)
            {
                ICrCommandBars currentCommandBars = EaSession.Instance.XlApplication.CommandBars;
                // current commandbars are 1+ indexed
                ICrCommandBar candidate = currentCommandBars.GetItem(normalMenu.Index + 3);
                if (CnConstants.EXCEL_CONTEXT_MENU_NAME.Equals(candidate.Name))
                {
                    excelContextMenu = candidate;
                }
                else
                {
                    int menuCount = currentCommandBars.Count;
                    // The scan stops before Count, so with 1-based indexing the last command bar
                    // is never checked.
                    for (int i = normalMenu.Index + 1; excelContextMenu == null && i < menuCount; ++i)
                    {
                        candidate = currentCommandBars.GetItem(i);
                        if (CnConstants.EXCEL_CONTEXT_MENU_NAME.Equals(candidate.Name))
                        {
                            excelContextMenu = candidate;
                        }
                    }
                }
            }

            if (excelContextMenu != null)
            {
                CoLogger.Write("Found context menu for Page Break Preview mode at index " + excelContextMenu.Index, CoLogger.Severity.Verbose);
            }
            else
            {
                CoLogger.Write("Could not find context menu for Page Break Preview mode!", CoLogger.Severity.Warning);
            }

            return excelContextMenu;
        }


        /// <summary>
        /// Triggered when ShowExcelControlsInGridContextMenu changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExcelCommandsInGridContextMenu_ValueChanged(object sender, EventArgs e)
        {
            bool excelControlVisibility = ((ITypedSetting<bool>)sender).Value;
            if (!excelControlVisibility.Equals(_showExcelControlsInAoGrid))
            {
                // When switching away from Excel-only controls, the menus are restored to Excel's
                // own layout first, before the new context is reapplied.
                if (!_showExcelControlsInAoGrid)
                {
                    UpdateMenuControls(true);
                }

                _showExcelControlsInAoGrid = excelControlVisibility;
                // UpdateContext(bool) does nothing while the flag is true, so turning the setting
                // on leaves the menus in the state set just above.
                UpdateContext(_lastContextIsEmpty);
            }
        }

        private void ShowCutCopyPasteInGridContextMenu_ValueChanged(object sender, EventArgs eventArgs)
        {
            bool showCutCopyPaste = ((ITypedSetting<bool>)sender).Value;
            if (_showCutCopyPasteInGridContextMenu == showCutCopyPaste)
            {
                return;
            }

            _showCutCopyPasteInGridContextMenu = showCutCopyPaste;
            _lastExcelNativeContextMenuVisibility = null;
            // The menus are reset only when cut, copy and paste become visible, because a previous
            // update may have deleted the Paste control. Hiding them only needs the visibility
            // pass.
            if (_showCutCopyPasteInGridContextMenu)
            {
                UpdateMenuControls(true);
            }
            UpdateContext(_lastContextIsEmpty);
        }

        /// <summary>
        /// Update the context (empty cell or analysis grid) of the context menu
        /// and checks and remembers, wether the context menu contains comment specific controls.
        /// </summary>
        /// <param name="iCommandContext">current command context</param>
        internal void UpdateContext(CoCommandContext iCommandContext)
        {
            bool isEmpty = false;

            if (iCommandContext != null && iCommandContext.FirstView != null
                && (iCommandContext.FirstView.ModelObject is EaEmpty
                || iCommandContext.FirstView.ModelObject is EaFormulaCell
                || iCommandContext.FirstView.ModelObject is EaIncompatibleWorksheetModel))
            {
                isEmpty = true;
            }
            else if (iCommandContext != null && iCommandContext.FirstView != null
                && iCommandContext.FirstView.ModelObject is EaItemGrid)
            {
                EaItemGrid eaItemGrid = iCommandContext.FirstView.ModelObject as EaItemGrid;
                // A grid whose data provider is missing or whose query view is not ready is
                // treated like an empty cell.
                if (eaItemGrid.DataProvider == null || !eaItemGrid.DataProvider.IsQueryViewReady())
                {
                    isEmpty = true;
                }
            }

            _lastContextIsEmpty = isEmpty;

            // update the context (empty cell or analysis grid) of the context menu
            UpdateContext(isEmpty);
        }

        /// <summary>
        /// update empty Cell context menu visibility
        /// </summary>
        /// <param name="iExcelControlVisibility"></param>
        protected void UpdateMenuControls(bool iExcelControlVisibility)
        {
            try
            {
                bool commentsAllowed = CommentsAllowedInContext();
                int? indexOfCommandContextViews = GetCountOfCommandContextViews();

                // Skips all COM work when visibility, comment permission and view count all match
                // the last applied state. Any null cache value forces a full update.
                if (_lastExcelNativeContextMenuVisibility != null
                    && _lastCommentsAllowedInCurrentContext != null
                    && _lastCountOfCommandContextViews != null
                    && _lastExcelNativeContextMenuVisibility.Value == iExcelControlVisibility
                    && _lastCommentsAllowedInCurrentContext.Value == commentsAllowed
                    && _lastCountOfCommandContextViews.Value == indexOfCommandContextViews)
                {
                    return;
                }
                // A reset is needed only on the change from comments not allowed to allowed,
                // because earlier passes deleted the comment controls and only Reset restores
                // them.
                if (_lastCommentsAllowedInCurrentContext != null && _lastCommentsAllowedInCurrentContext.Value == false && commentsAllowed)
                {
                    // transition from macro comments not allowed to macro comments allowed
                    // the context menu needs be redisplayed
                    _doCommentsRequireResetOfContextMenu = true;
                }
                else
                {
                    _doCommentsRequireResetOfContextMenu = false;
                }

                _lastExcelNativeContextMenuVisibility = iExcelControlVisibility;
                _lastCommentsAllowedInCurrentContext = commentsAllowed;
                _lastCountOfCommandContextViews = indexOfCommandContextViews;

                UpdateContextMenu(_excelNormalContextMenu, iExcelControlVisibility);
                UpdateContextMenu(_excelPageBreakContextMenu, iExcelControlVisibility);
            }
            catch (Exception e)
            {
                _lastExcelNativeContextMenuVisibility = null;
                _lastCommentsAllowedInCurrentContext = null;
                _lastCountOfCommandContextViews = null;
                TraceLog.Warn(AoPluginLogCategory.Default, e, "Exception while updating Excel Context Menus. ", new object[]{});
            }
        }

        /// <summary>
        /// Updates the context menu according to the ClickOnEmptyCell.
        /// If the user clicks on an empty cell then all BI options  Refresh, Edit dataset, etc.
        /// should be either hidden or disabled.
        /// </summary>
        /// <param name="iContextOnEmpty">context menu on empty cell</param>
        protected void UpdateContext(bool iContextOnEmpty)
        {
            // The argument's meaning shifts here: an empty context becomes "show Excel controls".
            // When Excel commands are always shown in grids, nothing is changed.
            if (!_showExcelControlsInAoGrid)
            {
                UpdateMenuControls(iContextOnEmpty);
            }
        }

        internal void Delete()
        {
            try
            {
                // Only the first handler is detached. The cut, copy and paste handler stays
                // subscribed.
                _gridConfiguration.ExcelCommandsInGridContextMenu.ValueChanged -= ExcelCommandsInGridContextMenu_ValueChanged;
                _lastExcelNativeContextMenuVisibility = null;
                _lastCommentsAllowedInCurrentContext = null;
                _doCommentsRequireResetOfContextMenu = false;
                DeleteContextMenu(_excelNormalContextMenu);
                DeleteContextMenu(_excelPageBreakContextMenu);
            }
            catch (Exception e)
            {
                TraceLog.Warn(AoPluginLogCategory.Default, e, "Exception while resetting Excel Context Menu in Delete(). ", new object[]{});
            }
            finally
            {
                // This always runs, so both native menus are re-enabled even if the reset above
                // threw.
                if (EaSession.Instance.XlApplication != null && EaSession.Instance.XlApplication.CommandBars != null)
                {
                    ICrCommandBar normalMenu = GetExcelNormalContextMenu();
                    if (normalMenu != null)
                    {
                        normalMenu.Enabled = true;
                    }

                    ICrCommandBar pageBreakMenu = GetExcelPageBreakContextMenu();
                    if (pageBreakMenu != null)
                    {
                        pageBreakMenu.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Checks, if Comments are allowed in the current command context
        /// </summary>
        /// <returns>True, if current command context allows comments, otherwise false</returns>
        private bool CommentsAllowedInContext()
        {
            bool result = false;
            if (EaSession.Instance?.CommandManager?.MainCommandProcessor?.CommandContext?.FirstView != null)
            {
                ICrDataCell dataCell =
                    EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject as ICrDataCell;
                if (dataCell != null && dataCell.RsDataCell != null && !dataCell.IsVirtual)
                {
                    EaItemGrid eaItemGrid = EaTypes.Instance.TryGetEaItemGrid(
                        EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject);
                    // DataProvider is not null-checked here, unlike in UpdateContext.
                    if (eaItemGrid != null && eaItemGrid.DataProvider.IsQueryViewReady())
                    {
                        result = true;
                    }
                }
                else if (EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject is EaEmpty
                    || EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject is EaFormulaCell)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks, which <see cref="CoCommandContext"/> is currently available.
        /// Returns the index of the <see cref="CoCommandContext"/>'s <see cref="CoCommandView"/> count, if available,
        /// otherwise returns null.
        /// </summary>
        /// <returns>index of the <see cref="CoCommandContext"/>'s <see cref="CoCommandView"/> count, if available,
        /// otherwise null</returns>
        private int? GetCountOfCommandContextViews()
        {
            int? result = null;

            var commandContext = EaSession.Instance?.CommandManager?.MainCommandProcessor?.CommandContext;
            if (commandContext?.Views !=  null)
            {
                result = commandContext.Views.Count;
            }

            return result;
        }

        /// <summary>
        /// Add UI configuration constants for command id and ui config name.
        /// </summary>
        private void MapUiConfigConstants()
        {
            if (EaSession.Instance.UiConfigurationLookupTable.ContainsKey("dramevel.ip.bi.pioneer.core.command.refreshSingleDp") == false
                )
            {
                EaSession.Instance.UiConfigurationLookupTable.Add("dramevel.ip.bi.pioneer.core.command.refreshSingleDp", "CONTEXT_MENU_SINGLE_DP_REFRESH");
            }
        }

        /// <summary>
        /// Updates the context menu.
        /// <para>Removes the specific comment controls, if they exist in the context menu.</para>
        /// </summary>
        /// <param name="iContextMenu">the context menu to update</param>
        /// <param name="iExcelControlVisibility">
        /// flag, indicating, whether Excel Controls should be visible and Ao controls not
        /// or vice versa
        /// </param>
        private void UpdateContextMenu(ICrCommandBar iContextMenu, bool iExcelControlVisibility)
        {
            if (iContextMenu == null)
            {
                return;
            }

            try
            {
                // Case 1: Update to Excel Controls
                if (iExcelControlVisibility)
                {
                    iContextMenu.Reset();
                    return;
                }

                // Case 2: Update to our Controls
                // reset in case of macro comments support change
                if (_doCommentsRequireResetOfContextMenu)
                {
                    iContextMenu.Reset();
                }

                ICrCommandBarControls controlsCollection = iContextMenu.Controls;
                bool commentsAllowed = CommentsAllowedInContext();

                // there are no index based deletions allowed, only safe for-loops
                for (int controlId = 1; controlId <= controlsCollection.Count; controlId++)
                {
                    using (ICrCommandBarControl menuControl = controlsCollection.GetItem(controlId))
                    {
                        if (menuControl == null)
                        {
                            continue;
                        }

                        int controlIdValue = menuControl.Id;

                        // _allowedExcelNativeControlIdList is never filled in this class, so every
                        // control goes through the hide and show branch and the comment-visibility
                        // branch is never reached.
                        if (_allowedExcelNativeControlIdList?.Contains(controlIdValue) == false) 
                        {
                            if (_showCutCopyPasteInGridContextMenu
                                && (controlIdValue == CUT_CONTROL_ID
                                || controlIdValue == COPY_CONTROL_ID
                                || controlIdValue == PASTE_CONTROL_ID
                                || controlIdValue == PASTE_SPECIAL_CONTROL_ID))
                            {
                                // show cut and copy paste controls
                                if (!menuControl.Visible)
                                {
                                    menuControl.Visible = true;
                                }
                            }
                            else if (menuControl.Visible)
                            {
                                menuControl.Visible = false;
                            }
                        }
                        else if (menuControl.Visible != commentsAllowed)
                        {
                            menuControl.Visible = commentsAllowed;
                        }

                        // The COM wrapper is released explicitly for each control. The using block
                        // also disposes it at the end.
                        menuControl.ForceDispose();
                    }
                }


                // hide special call menu created from EXCEL Ribbon 'Link' menu
                if ((int)CrCofGlobals.CofApplication.OfficeVersion > 14)
                {
                    ICrCommandBarControl controlActionChooseExcel =
                            iContextMenu.FindControl(Type.Missing, LINK_CONTROL_ID, Type.Missing, false, false);

                    controlActionChooseExcel?.Delete();
                }
                // logic for removing paste for pioneer sheet
                if (!_showCutCopyPasteInGridContextMenu && (int)CrCofGlobals.CofApplication.OfficeVersion > 14)
                {

                    ICrCommandBarControl controlPasteExcel =
                        iContextMenu.FindControl(Type.Missing, PASTE_MENU_CONTROL_ID, Type.Missing, false, false);

                    controlPasteExcel?.Delete();
                }

                ICrCommandBarControl controlCommentInsert =
                    iContextMenu.FindControl(Type.Missing, INSERT_COMMENT_CONTROL_ID, Type.Missing, false, false);

                controlCommentInsert?.Delete();

                // remove unsupported Excel comment menus
                ICrCommandBarControl controlCommentDelete =
                    iContextMenu.FindControl(Type.Missing, DELETE_COMMENT_CONTROL_ID, Type.Missing, false, false);

                controlCommentDelete?.Delete();

                ICrCommandBarControl controlCommentShowHide =
                    iContextMenu.FindControl(Type.Missing, SHOW_HIDE_COMMENT_CONTROL_ID, Type.Missing, false, false);

                controlCommentShowHide?.Delete();

            }
            catch (Exception e)
            {
                TraceLog.Warn(AoPluginLogCategory.Default, e, "Exception while updating Excel Context Menu controls. ", new object[]{});
            }
        }

        /// <summary>
        /// call the inherited Office.CommandBar.Reset() to restore original Excel Context Menus
        /// </summary>
        /// <param name="iContextMenu">context menu to delete</param>
        private void DeleteContextMenu(ICrCommandBar iContextMenu)
        {
            try
            {
                // Do not dispose, or otherwise relinquish this object because it was
                // created by another entity.
                iContextMenu?.Reset();
            }
            catch (Exception e)
            {
                TraceLog.Warn(AoPluginLogCategory.Default, e, "Exception while resetting Excel Context Menu controls. ", new object[]{});
            }
        }
        #endregion
    }
}
