/*
 * Lets the user pick a result-set sorting in a modal dialog and applies it to the query view, with
 * undo support. Each run analyses the command context, which must yield exactly one analysis
 * result, and captures the query view state for undo before anything changes. When a member or
 * data cell is selected, the dialog runs in measure mode and the choice becomes a measure sorting
 * on an axis. When a characteristic is selected, the dialog runs in characteristic mode and the
 * choice is written to that characteristic's result-set sorting. The chosen settings are kept in
 * mTargetSorting, and every path that changes sorting reads them from there. UpdateVisibleState
 * applies the same one-result rule to enable the command and show it in the context menu.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.sortingeditor;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.sorting;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.sorting;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using java.util;
using base_constants = dramevel.ip.bi.bics.dataaccess.@base.constants;
using DrameVel.Cof.Interfaces.Profiling;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Command that changes the result set sorting by means of the sorting dialog.
    /// </summary>
    [Serializable]
    public class CnCommandChangeResultSorting : CrCommandSortAscending
    {
        /// <summary>
        /// Flag indicating whether to use the dialog.
        /// </summary>
        private bool mUseDialogInTrace;

        /// <summary>
        /// The target sorting settings.
        /// </summary>
        private CrResultSortingSettings mTargetSorting;
        #region Construction

        /// <summary>
        /// Set the command text.
        /// </summary>
        protected override void Init()
        {
            // The localized text is looked up by key, and the second argument is the fallback when
            // no translation exists.
            string commandText = CoLanguageOptions.GetLocalizedText(@"cmd.EditCharSorting", @"More Sort Options...");
            // Passes the command name and text on to the overload below, which sets the command
            // flags.
            Init("dramevel.ip.bi.pioneer.core.command.changeCharacteristicSorting", -1, commandText);
        }

        /// <summary>
        /// Initialize the command
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            // Starts hidden from the context menu; UpdateVisibleState sets this per context.
            VisibleInContextMenu = false;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CnCommandChangeResultSorting(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
            // nothing
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CnCommandChangeResultSorting(CoCommandBase iCommand) : base(iCommand)
        {
            // nothing
        }

        #endregion

        #region Method implementations that are defined in CoCommandStatesAll

        /// <summary>
        /// Gets a string that describes the undo or redo action. The MDI User Interface uses this property
        /// in the Undo and Redo commands of the Edit menu to display the action about to be undone or redone.
        /// </summary>
        /// <value>A string that describes the undo or redo action.</value>
        public override string UndoRedoDisplayText => CoLanguageOptions.GetLocalizedText(@"cmd.SortByUndo", @"Sort By {0}", TextUndoRedo);

        /// <summary>
        /// Returns true only when a sorting was actually written. It returns false for an unusable
        /// context, a cancelled first dialog, or a measure sorting that is already active with the
        /// chosen direction and break flag.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            bool lRetVal = false;

            // Get context.
            CrQvAxis lAxis = null;
            // Fills mModelObjectAnalysisResultList, which every check below reads.
            AnalyseContext(CommandContext);
            // Exactly one analysis result is accepted. Zero or several results abort before any
            // undo state is captured.
            if (mModelObjectAnalysisResultList.Count <= 0 || mModelObjectAnalysisResultList.Count >= 2)
            {
                return false;
            }

            ModelObjectAnalysisResult lAnalysisResult = mModelObjectAnalysisResultList[0];
            // At least one of the four context fields must be set, otherwise there is nothing to
            // sort.
            if (lAnalysisResult.mCharacteristicCell == null
                    && lAnalysisResult.mSelectedMember == null
                    && lAnalysisResult.mDataCell == null
                    && lAnalysisResult.mCharacteristic == null)
            {
                return false;
            }

            // Save the current query view state for undo and redo.
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lAnalysisResult.mCrQueryView.RefKey);
            // The state is captured before the dialog and before any change, so undo restores the
            // sorting as it was. The capture happens even if the dialog is later cancelled.
            mUndoQueryViewStateChange.CaptureState();

            // The dialog is skipped only when mTargetSorting is already set and mUseDialogInTrace
            // is false.
            if ((mTargetSorting == null) || mUseDialogInTrace)
            {
                // Once set, this flag stays true, so every later run of this instance shows the
                // dialog again.
                mUseDialogInTrace = true;

                using (new DefaultWinFormsDpiContextBlock((IDpiUtils)null))
                {
                    CnResultSortingControl lResultSortingControl =
                            new CnResultSortingControl();

                    // Fill dialog.
                    CrResultSortingSettings lSortingSettingCurrent =
                            new CrResultSortingSettings();

                    // Measure mode: the dialog is prefilled from the axis that a member or data
                    // cell would sort.
                    if ((lAnalysisResult.mSelectedMember != null) || (lAnalysisResult.mDataCell != null))
                    {
                        if (lAnalysisResult.mAxisToBeSorted != null)
                        {
                            // An explicitly analysed axis wins over the axis derived from the
                            // member.
                            lAxis = lAnalysisResult.mCrQueryView.GetAxis(lAnalysisResult.mAxisToBeSorted.getAxisName());
                        }
                        else
                        {
                            // Casts the selected member to a characteristic member. It then takes
                            // the axis returned by GetOtherDrillAxis for the axis that holds that
                            // member's characteristic.
                            lAxis = lAnalysisResult.mCrQueryView.GetAxis(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)lAnalysisResult.mSelectedMember).getCharacteristic().getAxis().getAxisName()).GetOtherDrillAxis();
                        }

                        // Determine target settings.
                        bool lBreakHierarchies = lAxis.HasBreakHierarchy();

                        // A negative missing-member index, or any data cell, prefills only the
                        // direction. It is DESCENDING when that measure sorting is already active
                        // descending, otherwise ASCENDING.
                        if ((lAnalysisResult.mMissingMemberStructureIndex < 0) || (lAnalysisResult.mDataCell != null))
                        {
                            // Determine target settings.
                            TextUndoRedo = CoDisplayUtils.GetText(GetDataCellFromFields(lAnalysisResult));
                            if (lAxis.IsMeasureSortingActive(GetDataCellFromFields(lAnalysisResult), base_constants.Sorting.Direction.DESCENDING, lBreakHierarchies, out bool _))
                            {
                                lSortingSettingCurrent.SortingDirection.SortingDirection = CrSortingDirection.Constants.DESCENDING;
                            }
                            else
                            {
                                lSortingSettingCurrent.SortingDirection.SortingDirection = CrSortingDirection.Constants.ASCENDING;
                            }
                        }
                        else
                        {
                            // The undo text becomes the member's text followed by " / ...",
                            // because one structure member is still to be chosen in the dialog.
                            TextUndoRedo = CoDisplayUtils.GetText(lAnalysisResult.mCrQueryView.GetBicsWrapper(lAnalysisResult.mSelectedMember)) + " / ...";
                            // When the axis has no sorting yet, the prefill falls back to
                            // ASCENDING with empty structure members.
                            CrResultSortingSettings lSortingSettingOld = lAxis.TryGetAxisSorting();
                            if (lSortingSettingOld != null)
                            {
                                // Index 0 means member 0 is to be chosen. The old member 0 is kept
                                // only if the old member 1 equals the selected member. Example:
                                // old sorting (A, B) with B selected gives the prefill (A, B).
                                // With C selected, both members stay empty, but the old direction
                                // is still copied below.
                                if (lAnalysisResult.mMissingMemberStructureIndex == 0)
                                {
                                    if (((CrQvCharacteristicMember)lSortingSettingOld.StructureMember1.CrBICSBaseValue).CharacteristicMember == lAnalysisResult.mSelectedMember)
                                    {
                                        lSortingSettingCurrent.StructureMember0.CrBICSBaseValue = lSortingSettingOld.StructureMember0.CrBICSBaseValue;
                                        lSortingSettingCurrent.StructureMember1.CrBICSBaseValue = lAnalysisResult.mCrQueryView.GetBicsWrapper(lAnalysisResult.mSelectedMember);
                                    }
                                }
                                else
                                {
                                    if (((CrQvCharacteristicMember)lSortingSettingOld.StructureMember0.CrBICSBaseValue).CharacteristicMember == lAnalysisResult.mSelectedMember)
                                    {
                                        lSortingSettingCurrent.StructureMember1.CrBICSBaseValue = lSortingSettingOld.StructureMember1.CrBICSBaseValue;
                                        lSortingSettingCurrent.StructureMember0.CrBICSBaseValue = lAnalysisResult.mCrQueryView.GetBicsWrapper(lAnalysisResult.mSelectedMember);
                                    }
                                }
                                lSortingSettingCurrent.SortingDirection.SortingDirection = lSortingSettingOld.SortingDirection.SortingDirection;
                            }
                            else
                            {
                                lSortingSettingCurrent.SortingDirection.SortingDirection = CrSortingDirection.Constants.ASCENDING;
                            }
                        }
                        // The break-hierarchy option mirrors the axis's current setting.
                        lSortingSettingCurrent.BreakHierarchies.BoolValue = lBreakHierarchies;

                        lResultSortingControl.InitializeMeasureMode(lSortingSettingCurrent, lAnalysisResult.mMissingMemberStructureIndex, lAnalysisResult.mCrQueryView);
                    }
                    else
                    {
                        // Characteristic mode: a characteristic cell takes precedence over a
                        // directly analysed characteristic.
                        CrQvCharacteristic lTargetCrChar = null;
                        if (lAnalysisResult.mCharacteristicCell != null)
                        {
                            lTargetCrChar = lAnalysisResult.mCharacteristicCell.CrQvCharacteristic;
                        }
                        else if (lAnalysisResult.mCharacteristic != null)
                        {
                            lTargetCrChar = lAnalysisResult.mCharacteristic;
                        }

                        if (lTargetCrChar != null)
                        {
                            TextUndoRedo = (lTargetCrChar.Characteristic).getText();

                            // Determine target settings.
                            lResultSortingControl.InitializeCharacteristicMode(
                                    lSortingSettingCurrent, lTargetCrChar);

                            // In this mode the axis comes from the characteristic itself. It is
                            // needed later to apply the break-hierarchy flag.
                            lAxis = lTargetCrChar.CrQvAxis;
                        }
                    }

                    // The title formats TextUndoRedo, so TextUndoRedo must already be set by one
                    // of the branches above.
                    lResultSortingControl.Text = UndoRedoDisplayText;

                    // Show dialog.

                    ICoStatisticEvent lEvent =
                            CnSession.Instance.StatisticAdaptor.StartEvent(null,
                                    (CoStatisticEventType)CrStatisticManager.USER_AT_DIALOG,
                                    "Show ResultSet Sorting", true);
                    DialogResult lDialogResult;
                    // The `?.` chain may yield null, which `using` tolerates. The control is
                    // disposed as soon as the dialog closes.
                    using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.Measurable, ""))
                    using (lResultSortingControl)
                    {
                        // The owner window is built from the Office application's Hwnd, so the
                        // dialog is modal to the host window.
                        lDialogResult = lResultSortingControl.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
                    }

                    // The statistic event started above is ended after the dialog closes, whatever
                    // the dialog result.
                    CnSession.Instance.StatisticAdaptor.EndEvent(null, lEvent);
                    // Runs the session's stored-exception check after the dialog, before any
                    // settings are used.
                    CnSession.Instance.CheckThrowStoredException();

                    // Only OK replaces mTargetSorting. A cancel on the first run leaves it null,
                    // which makes the method return false below.
                    if (lDialogResult == DialogResult.OK)
                    {
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        mTargetSorting = lResultSortingControl.SortingSettings;
                    }
                }
            }

            // Reached after a cancel on the first run, or after a skipped dialog with no settings.
            if (mTargetSorting == null)
            {
                return false;
            }

            // Applies the settings as a measure sorting on lAxis, the axis chosen during prefill.
            if ((lAnalysisResult.mSelectedMember != null) || (lAnalysisResult.mDataCell != null))
            {
                // Determine target settings.
                if (lAnalysisResult.mMissingMemberStructureIndex == 0)
                {
                    lAnalysisResult.mOtherMember =
                        (IQvStructureMember) mTargetSorting.StructureMember0.CrBICSBaseValue.BicsObject;
                }
                else if (lAnalysisResult.mMissingMemberStructureIndex == 1)
                {
                    lAnalysisResult.mOtherMember =
                        (IQvStructureMember) mTargetSorting.StructureMember1.CrBICSBaseValue.BicsObject;
                }

                TextUndoRedo = CoDisplayUtils.GetText(GetDataCellFromFields(lAnalysisResult));
                // The sorting is written only if it is not already active with the chosen
                // direction and break flag. Otherwise the method returns false and no change is
                // reported.
                if (!lAxis.IsMeasureSortingActive(GetDataCellFromFields(lAnalysisResult), mTargetSorting.SortingDirection.SortingDirection.SortingDirection, mTargetSorting.BreakHierarchies.BoolValue, out bool _))
                {
                    lAxis.SetMeasureSorting(GetDataCellFromFields(lAnalysisResult), mTargetSorting.SortingDirection.SortingDirection.SortingDirection, mTargetSorting.BreakHierarchies.BoolValue);
                    lRetVal = true;
                }
            }
            else
            {
                // Characteristic path. The BICS characteristic is taken from the cell first, then
                // from the analysed characteristic.
                IQvCharacteristic lTargetBicsChar = null;
                if (lAnalysisResult.mCharacteristicCell != null)
                {
                    lTargetBicsChar = lAnalysisResult.mCharacteristicCell.Characteristic;
                }
                else if (lAnalysisResult.mCharacteristic != null)
                {
                    lTargetBicsChar = lAnalysisResult.mCharacteristic.Characteristic;
                }

                if (lTargetBicsChar != null)
                {
                    // Determine target settings.
                    IQvSorting lResultSetSorting =
                            null;
                    // An assigned and active hierarchy has its own result-set sorting, which is
                    // edited instead of the characteristic's.
                    if (lTargetBicsChar.isHierarchyAssigned() &&
                        lTargetBicsChar.getHierarchy().isActive())
                    {
                        lResultSetSorting = lTargetBicsChar.getHierarchy().getResultSetSorting();
                    }
                    else
                    {
                        lResultSetSorting = lTargetBicsChar.getResultSetSorting();
                    }

                    // clear the predefined member order array when the sorting other than predefine member order sorting.
                    if (lResultSetSorting.hasPredefinedMembersOrder())
                    {
                        // Any predefined member order is cleared on every apply, before the new
                        // sorting type is set.
                        lResultSetSorting.getPredefinedMembersOrder().clear();
                    }

                    // For DEFAULT, the configuration decides whether to sort by hierarchy. That
                    // choice needs a sorting object that supports hierarchy sorting; otherwise
                    // default sorting is used. The direction is set afterwards in both cases.
                    if (mTargetSorting.SortingType.SortingType == CrSortingType.Constants.DEFAULT)
                    {
                        if (UiCommonConfiguration.Instance.UseHierarchySortingAsDefaultSorting.Value
                            && lResultSetSorting is dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchySorting lIQvHierarchySorting)
                        {
                            lIQvHierarchySorting.setSortByHierarchy();
                        }
                        else
                        {
                            lResultSetSorting.setSortByDefault();
                        }
                        lResultSetSorting.setDirection(mTargetSorting.SortingDirection.SortingDirection.SortingDirection);
                        lRetVal = true;
                    }
                    else
                    {
                        // Other sorting types are sent as a command parameter list, processed by
                        // the characteristic's query view cast to ICommandProcessor.
                        ICommandParameterList lBicsCharSorting =
                                mTargetSorting.CreateBicsCommandCharSorting();
                        ((ICommandProcessor)lTargetBicsChar.getQueryView()).processCommand(lBicsCharSorting);
                        lRetVal = true;
                    }

                    // The break-hierarchy option is applied to the axis in both branches above.
                    lAxis.SetBreakHierarchy(mTargetSorting.BreakHierarchies.BoolValue);
                }
            }

            return lRetVal;
        }

        /// <summary>
        /// Update appearance of this command in the specified context.
        /// This method determines the command state (enabled/checked) depending on the object that represents the current context.
        /// </summary>
        /// <param name="iCommandContext">Holds the context.</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Clears the state from earlier updates before the new context is analysed.
            Reset();

            bool lEnabled = false;
            bool lVisibleInMenu = false;

            AnalyseContext(iCommandContext);

            // Uses the same exactly-one-result rule as ExecuteCommand, so the command is enabled
            // only for contexts it can execute.
            if (mModelObjectAnalysisResultList.Count > 0 && mModelObjectAnalysisResultList.Count < 2)
            {
                ModelObjectAnalysisResult lAnalysisResult = mModelObjectAnalysisResultList[0];
                if (lAnalysisResult.mCharacteristicCell != null)
                {
                    lVisibleInMenu = true;
                    lEnabled = true;
                }
                else if ((lAnalysisResult.mSelectedMember != null) &&
                         (!(lAnalysisResult.mSelectedMember is
                                 dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberVirtual)))
                {
                    lVisibleInMenu = true;
                    lEnabled = true;
                }
                else if (lAnalysisResult.mDataCell != null)
                {
                    lVisibleInMenu = true;
                    lEnabled = true;
                }
                else if (lAnalysisResult.mCharacteristic != null)
                {
                    lVisibleInMenu = true;
                    lEnabled = true;
                }
            }

            // The command appears in the context menu exactly when it is enabled.
            Enabled = lEnabled;
            VisibleInContextMenu = lVisibleInMenu;
        }
        #endregion
    }
}
