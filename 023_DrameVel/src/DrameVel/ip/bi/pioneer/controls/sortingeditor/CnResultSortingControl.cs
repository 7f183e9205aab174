/*
 * Modal dialog that edits a CrResultSortingSettings object for the result set, either for one
 * characteristic or attribute or for a measure structure that has no member chosen. One of the two
 * Initialize...Mode methods must run after construction and before the dialog is shown; each
 * stores the context and calls Initialize. Initialize copies the current sorting into the settings
 * (characteristic mode only), fills the radio buttons, the criteria combo and the two dependent
 * combos, and builds the command context. The radio handlers execute MultiPropertyChange commands
 * through ControlCommandProcessor, and ProcessingFinishedHandler then refreshes whichever controls
 * depend on the property that changed. OK and Cancel set DialogResult, and any exception in their
 * handlers ends the dialog with Abort.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.sorting;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.sorting;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using BiControls.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.sortingeditor
{
    /// <summary>
    /// Dialog to define the sorting of the result set.
    /// </summary>
    public class CnResultSortingControl : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
    {
        /// <summary>
        /// The mode
        /// </summary>
        public enum DialogMode
        {
            /// <summary>
            /// Dialog in Characteristic mode, e.g. for the sorting of characteristics or attributes of the result set.
            /// </summary>
            Characteristic,
            /// <summary>
            /// Dialog in Measure mode, e.g. for the sorting by a data cell value of the result set.
            /// </summary>
            Measure
        }

        /// <summary>
        /// Gets the characteristic.
        /// </summary>
        /// <value>
        /// The characteristic.
        /// </value>
        public CrQvCharacteristic Characteristic { get { return mCrQvCharacteristic; } }
        
        /// <summary>
        /// Gets the sorting settings.
        /// </summary>
        public CrResultSortingSettings SortingSettings { get { return mSortingSettings; } }

        // current selected sorting criteria
        private CrPropertySortingType mCriteriaProperty;

        // the mode
        private DialogMode mMode = DialogMode.Characteristic;

        // ignore radio button events
        private bool mIgnoreRadioButtonEvent;

        // the bics factory
        private CrBicsFactory mBicsFactory;

        // query view
        private CrQueryView mCrQueryView;

        // characteristic / attribute
        private CrQvCharacteristic mCrQvCharacteristic;

        // sorting settings
        private CrResultSortingSettings mSortingSettings;

        // index of the missing structure (if there is one; starts iwth 0)
        private int mMissingMemberStructureIndex;

        // flag if filter values are listed
        private bool mSortByFilterValues;

        // designer components
        private IContainer components;
        /// <summary>
        /// Controls created in InitializeComponent. The three combo boxes and the check box leave
        /// the designer with a null ControlCommandProcessor; Initialize assigns one to the check
        /// box in both modes and to the combo boxes in characteristic mode only.
        /// </summary>
        private CnRadioButton mSortAscendingRadioButton;
        private CnRadioButton mSortDescendingRadioButton;
        private CnButton mOkButton;
        private CnButton mCancelButton;
        private CnLabel mCriteriaLabel;
        private CnLabel mDependent1Label;
        private CnLabel mDependent2Label;
        private CnCommandComboBox mCriteriaComboBox;
        private CnCommandComboBox mDependent1ComboBox;
        private CnCommandComboBox mDependent2ComboBox;
        private CnCommandCheckBox mBreakHierarchiesCheckBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="CnResultSortingControl" /> class.
        /// </summary>
        public CnResultSortingControl()
        {
            // The controls are built first because every later step, including the
            // Initialize...Mode methods, reads or moves them.
            InitializeComponent();

            InitializeCommandInfrastructure();


            // initialize filter values flag
            var configuration = new UiCommonConfiguration();
            // Read once per dialog. When false, FillSortingTypeCombo offers the Selection
            // criterion only if the settings already use it, so an existing selection sort remains
            // visible.
            mSortByFilterValues = configuration.SortByFilterValues.Value;
        }


        /// <summary>
        /// Initializes the dialog for a given characteristic
        /// </summary>
        /// <param name="iSortingSettings">The sorting settings used as a starting point</param>
        /// <param name="iCrQvCharacteristic">The characteristic / attribute to be sorted.</param>
        public void InitializeCharacteristicMode(CrResultSortingSettings iSortingSettings,
            CrQvCharacteristic iCrQvCharacteristic)
        {
            // Characteristic mode takes the query view from the characteristic's axis and leaves
            // mMissingMemberStructureIndex unchanged.
            mMode = DialogMode.Characteristic;
            mCrQvCharacteristic = iCrQvCharacteristic;
            mCrQueryView = iCrQvCharacteristic.CrQvAxis.CrQueryView;
            mSortingSettings = iSortingSettings;

            // Initialize reads the fields set above, so they must be assigned before it runs.
            Initialize();
        }

        /// <summary>
        /// Initializes the dialog for a missing member structure (measure)
        /// </summary>
        /// <param name="iSortingSettings">the sorting settings used as a starting point</param>
        /// <param name="iMissingMemberStructureIndex">index of the missing measure structure</param>
        /// <param name="iCrQv">Thhe query view</param>
        public void InitializeMeasureMode(CrResultSortingSettings iSortingSettings,
            int iMissingMemberStructureIndex, CrQueryView iCrQv)
        {
            // Measure mode leaves mCrQvCharacteristic as it is, which is null on a new dialog, so
            // the Characteristic property returns null and the title keeps its empty placeholder.
            mMode = DialogMode.Measure;
            mMissingMemberStructureIndex = iMissingMemberStructureIndex;
            mCrQueryView = iCrQv;
            mSortingSettings = iSortingSettings;

            // Runs the measure branch of Initialize, which lays out the controls using
            // mMissingMemberStructureIndex.
            Initialize();
        }

        #region init

        /// <summary>
        /// Shared setup for both modes. Characteristic mode shows every control and fills them from
        /// the characteristic. Measure mode removes the criteria row and every dependent row except
        /// the one for the missing structure, then shrinks the dialog. Both modes finish by handing
        /// the settings to the command processor as context.
        /// </summary>
        private void Initialize()
        {
            // Cleared so a criteria property from an earlier initialization is not reused before
            // FillSortingTypeCombo creates a new one.
            mCriteriaProperty = null;

            mBreakHierarchiesCheckBox.ControlCommandProcessor = ControlCommandProcessor;
            // The check box gets a clone rather than the settings' own BreakHierarchies property.
            // FillBreakHierarchies later sets its Checked state from the settings.
            mBreakHierarchiesCheckBox.Property = (CoPropertyBool)mSortingSettings.BreakHierarchies.Clone();

            // sorting title
            Text = CoLanguageOptions.GetLocalizedText("tit.ResultSetSorting", "{0}: Sort by", "");
            // The title first gets an empty argument, then the characteristic's display text when
            // a characteristic is set. In measure mode the empty argument stays.
            if (mCrQvCharacteristic != null)
            {
                Text = CoLanguageOptions.GetLocalizedText("tit.ResultSetSorting", "{0}: Sort by",
                    CoDisplayUtils.GetText(mCrQvCharacteristic));
            }

            mBicsFactory = CrSession.Instance.BicsFactory;

            if (mMode == DialogMode.Characteristic)
            {
                // The combo boxes are bound to the processor only in this branch. In measure mode
                // they keep the null processor from the designer.
                mCriteriaComboBox.ControlCommandProcessor = ControlCommandProcessor;
                mDependent1ComboBox.ControlCommandProcessor = ControlCommandProcessor;
                mDependent2ComboBox.ControlCommandProcessor = ControlCommandProcessor;

                // read data from characteristic
                FillModelFromCharacteristic();

                // radio buttons
                FillRadio();

                // criteria combo box
                FillSortingTypeCombo();

                // first dependent combo box
                FillDependant1();

                // second dependent combo box
                FillDependant2();

                // break hierarchies
                FillBreakHierarchies();

                // The check box is disabled when there is no hierarchy or the hierarchy is
                // inactive. Its value is still filled from the axis before this check.
                if (!mCrQvCharacteristic.Characteristic.isHierarchyAssigned() || !mCrQvCharacteristic.Characteristic.getHierarchy().isActive())
                {
                    mBreakHierarchiesCheckBox.Enabled = false;
                }
            }
            else
            {
                // remove disabled controls
                int deltaTop1 = mDependent1ComboBox.Bottom - mDependent1Label.Top;
                // Vertical extents taken from the current layout. With the designer positions,
                // deltaTop1 = 127 - 90 = 37 (one dependent row), deltaTop2 = 167 - 50 = 117 (the
                // criteria row plus both dependent rows), deltaTop3 = 87 - 50 = 37 (the criteria
                // row) and deltaTop4 = 127 - 50 = 77 (the criteria row plus the first dependent
                // row).
                int deltaTop2 = mDependent2ComboBox.Bottom - mCriteriaLabel.Top;
                int deltaTop3 = mCriteriaComboBox.Bottom - mCriteriaLabel.Top;
                int deltaTop4 = mDependent1ComboBox.Bottom - mCriteriaLabel.Top;

                // The criteria row is removed in every measure case. FillSortingTypeCombo is not
                // called here, and the dependent fill methods use DATA_CELL_VALUE as a fixed
                // criterion.
                Controls.Remove(mCriteriaComboBox);
                Controls.Remove(mCriteriaLabel);
                // Only the dependent row matching the missing structure index (0 or 1) is kept.
                // Any other index removes both rows.
                if (mMissingMemberStructureIndex != 0)
                {
                    Controls.Remove(mDependent1ComboBox);
                    Controls.Remove(mDependent1Label);
                }
                else
                {
                    // A kept row is left out of the amount removed. The kept row's height is taken
                    // from the first dependent row in both branches, since both rows are 37 high
                    // in the designer layout.
                    deltaTop2 -= deltaTop1;
                }
                if (mMissingMemberStructureIndex != 1)
                {
                    Controls.Remove(mDependent2ComboBox);
                    Controls.Remove(mDependent2Label);
                }
                else
                {
                    deltaTop2 -= deltaTop1;
                }
                // Worked example for index 0: the shrink is 117 - 37 = 80, so the check box moves
                // from 173 to 93. For any index other than 0 or 1, the full 117 is removed and the
                // check box moves to 56.
                mBreakHierarchiesCheckBox.Top -= deltaTop2;
                Height -= deltaTop2;
                // When the control sits inside a parent form, that form is shrunk by the same
                // amount so no empty band is left.
                if (ParentForm != null)
                {
                    ParentForm.Height -= deltaTop2;
                }

                FillRadio();

                // The kept row is moved into the place of the removed criteria row. For index 0 it
                // moves up 37, so the label goes from 90 to 53 and the combo from 106 to 69. For
                // index 1 it moves up 77, so the label goes from 130 to 53 and the combo from 146
                // to 69.
                if (mMissingMemberStructureIndex == 0)
                {
                    mDependent1ComboBox.Top -= deltaTop3;
                    mDependent1Label.Top -= deltaTop3;
                    FillDependant1();
                }
                else if (mMissingMemberStructureIndex == 1)
                {
                    mDependent2ComboBox.Top -= deltaTop4;
                    mDependent2Label.Top -= deltaTop4;
                    FillDependant2();
                }
            }

            // activate the history
            var selectionContext = new CnSortingEditorView();
            // The processor computes its context from this single view, whose model object is the
            // dialog's settings object. CommandDeserializedHandler repeats the same step for
            // replayed commands.
            selectionContext.ModelObject = mSortingSettings;
            var views = new List<ICoSelectable> { selectionContext };
            ControlCommandProcessor.CalculateContext(views);
        }

        /// <summary>
        /// Characteristic mode only. Reads the result-set sorting from the active hierarchy if
        /// there is one, otherwise from the characteristic, and overwrites direction, type, member
        /// source, attribute, data-cell structure members and the break-hierarchies flag in
        /// mSortingSettings. Everything the fill methods show comes from here.
        /// </summary>
        private void FillModelFromCharacteristic()
        {
            var queryView = mCrQueryView.QueryView;

            IQvSorting sorting = null;
            if (mCrQvCharacteristic.Characteristic.isHierarchyAssigned() && mCrQvCharacteristic.Characteristic.getHierarchy().isActive())
            {
                sorting = mCrQvCharacteristic.Characteristic.getHierarchy().getResultSetSorting();
            }
            else
            {
                sorting = mCrQvCharacteristic.Characteristic.getResultSetSorting();
            }

            mSortingSettings.CharacteristicToBeSorted.CrBICSBaseValue = Characteristic;
            // Direction and type are rebuilt through their Create factories from the sorting
            // object, so they replace whatever the caller's settings held.
            mSortingSettings.SortingDirection.SortingDirection = CrSortingDirection.Create(sorting.getDirection().getName());
            mSortingSettings.SortingType.SortingType = CrSortingType.Create(sorting, Characteristic.Characteristic);
            // The presentation is overwritten only when the sorting object has one. Otherwise the
            // caller's presentation stays and is what the presentation combos preselect.
            if (sorting.getPresentation() != null)
            {
                mSortingSettings.Presentation.Presentation = CrPresentation.Create(
                    sorting.getPresentation().getName());
            }

            // The member source defaults to Characteristic and switches to Attribute only when the
            // sorting's info object is an attribute. In that case the attribute is wrapped through
            // the query view for the attribute combo.
            mSortingSettings.SortingTypeMemberSource.SortingTypeMemberSource = CreSortingTypeMemberSource.Characteristic;
            if (sorting.getInfoObject() is IQvAttribute)
            {
                mSortingSettings.SortingTypeMemberSource.SortingTypeMemberSource = CreSortingTypeMemberSource.Attribute;
                mSortingSettings.AttributeForSorting.CrBICSBaseValue = (CrQvAttribute)mCrQueryView.GetBicsWrapper(
                    (IQvAttribute)sorting.getInfoObject());
            }

            // Data-cell members are copied for at most the first two structures, one per existing
            // structure. Index 0 feeds the first dependent combo and index 1 feeds the second.
            if (sorting.getDataCell() != null)
            {
                if (queryView.countStructures() > 0)
                {
                    mSortingSettings.StructureMember0.CrBICSBaseValue = mCrQueryView.GetBicsWrapper(
                        sorting.getDataCell().getStructureMember(0));
                }
                if (queryView.countStructures() > 1)
                {
                    mSortingSettings.StructureMember1.CrBICSBaseValue = mCrQueryView.GetBicsWrapper(
                        sorting.getDataCell().getStructureMember(1));
                }
            }

            // The break-hierarchies flag comes from the axis, not from the sorting object.
            mSortingSettings.BreakHierarchies.BoolValue = mCrQvCharacteristic.CrQvAxis.HasBreakHierarchy();
        }

        #endregion

        #region listener

        /// <summary>
        /// Empty handler, wired to Load by the designer.
        /// </summary>
        void CnResultSortingControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CallbackStart is paired with the decrement of CallBackCount in the finally block, so the
        /// counter is restored whether CallOkHandler returns or throws.
        /// </summary>
        void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                CallOkHandler();
            }
            catch (Exception exception)
            {
                // The override below may store the exception in the session and always sets
                // DialogResult to Abort.
                ProcessUnhandledException(exception);
            }
            finally
            {
                --CnSession.Instance.CallBackCount;
            }
        }

        /// <summary>
        /// Same bracketing as OkButton_Click, around the cancel path.
        /// </summary>
        void CancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                CallCancelHandler();
            }
            catch (Exception exception)
            {
                ProcessUnhandledException(exception);
            }
            finally
            {
                --CnSession.Instance.CallBackCount;
            }
        }


        /// <summary>
        /// If the user clicks on "sort ascending" radio button
        /// </summary>
        /// <param name="sender">The component that triggers the event</param>
        /// <param name="e">Additional information of the event</param>
        private void rbSortAscending_CheckedChanged(object sender, EventArgs e)
        {
            // Runs inside the session's user-action wrapper with the wait cursor shown.
            CnSession.Instance.DoControlUserAction((Control)sender, delegate
            {

                // CheckedChanged also fires on the button being unchecked, so the Checked test
                // issues one command per switch. The flag skips the programmatic changes made by
                // FillRadio.
                if (!mIgnoreRadioButtonEvent && mSortAscendingRadioButton.Checked)
                {
                    // create Direction command
                    CrCommandMultiPropertyChange direction =
                       (CrCommandMultiPropertyChange)ControlCommandProcessor.GetCommandClone(
                           "dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                    // The command carries a clone holding the new direction, so this handler does
                    // not change mSortingSettings itself. Once the command finishes,
                    // ProcessingFinishedHandler sees the name SortingDirection and calls
                    // FillRadio.
                    var targetSPDirection = (CrPropertySortingDirection)mSortingSettings.SortingDirection.Clone();
                    targetSPDirection.SortingDirection = CrSortingDirection.Constants.ASCENDING;
                    direction.SourceProperties.Add(targetSPDirection);
                    ControlCommandProcessor.DoExecuteCommand(direction);
                }
            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// If the user clicks on "sort descending" radio button
        /// </summary>
        /// <param name="sender">The component that triggers the event</param>
        /// <param name="e">Additional information of the event</param>
        private void rbSortDescending_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the ascending handler, setting DESCENDING instead.
            CnSession.Instance.DoControlUserAction((Control)sender, delegate
            {

                // The same guard as in the ascending handler keeps unchecking and FillRadio from
                // issuing commands.
                if (!mIgnoreRadioButtonEvent && mSortDescendingRadioButton.Checked)
                {
                    // create Direction command
                    CrCommandMultiPropertyChange direction =
                       (CrCommandMultiPropertyChange)ControlCommandProcessor.GetCommandClone(
                           "dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                    // As in the ascending handler, only a clone with the new direction goes into
                    // the command.
                    var targetSPDirection = (CrPropertySortingDirection)mSortingSettings.SortingDirection.Clone();
                    targetSPDirection.SortingDirection = CrSortingDirection.Constants.DESCENDING;
                    direction.SourceProperties.Add(targetSPDirection);
                    ControlCommandProcessor.DoExecuteCommand(direction);
                }
            }, CoUseWaitCursorEnum.Yes);
        }

        #endregion

        #region fill

        /// <summary>
        /// Shows the stored direction. Any value other than DESCENDING, including an unset one,
        /// checks the ascending button.
        /// </summary>
        private void FillRadio()
        {
            // The flag is raised while Checked is set so the CheckedChanged handlers do not turn
            // this refresh into a new command.
            mIgnoreRadioButtonEvent = true;

            if (mSortingSettings.SortingDirection.SortingDirection == CrSortingDirection.Constants.DESCENDING)
            {
                mSortDescendingRadioButton.Checked = true;
            }
            else
            {
                mSortAscendingRadioButton.Checked = true;
            }

            mIgnoreRadioButtonEvent = false;
        }

        /// <summary>
        /// Sets the check box from the settings' BreakHierarchies value. It is called at
        /// initialization and after any command whose first property is BreakHierarchies.
        /// </summary>
        private void FillBreakHierarchies()
        {
            mIgnoreRadioButtonEvent = true;

            mBreakHierarchiesCheckBox.Checked = mSortingSettings.BreakHierarchies.BoolValue;

            mIgnoreRadioButtonEvent = false;
        }


        /// <summary>
        /// Builds the criteria list in a fixed order: default, members, attribute members, data
        /// cell value, hierarchy, selection. A structure is offered only data cell value. Any
        /// missing link in the chain (characteristic, its sorting, the type list) leaves the list
        /// empty. The current type is then selected, or replaced by the first entry.
        /// </summary>
        private void FillSortingTypeCombo()
        {
            mCriteriaComboBox.Items.Clear();
            if (Characteristic != null)
            {
                var qvChar = Characteristic.Characteristic;
                if (qvChar != null)
                {
                    var sorting = qvChar.getResultSetSorting();
                    if (sorting != null)
                    {
                        var types = sorting.getTypes();
                        if (types != null)
                        {
                            if (!qvChar.isStructure())
                            {
                                if (types.contains(Sorting.Type.DEFAULT))
                                {
                                    mCriteriaComboBox.Items.Add(
                                        CrPropertySortingType.Constants.DEFAULT);
                                }
                                if (types.contains(Sorting.Type.MEMBERS))
                                {
                                    mCriteriaComboBox.Items.Add(
                                        CrPropertySortingType.Constants.MEMBERS);
                                }
                                // Attribute sorting is offered whenever the characteristic has
                                // attributes. The sorting's type list is not consulted for it.
                                if (qvChar.getAttributes().size() > 0)
                                {
                                    mCriteriaComboBox.Items.Add(
                                        CrPropertySortingType.Constants.ATTRIBUTE_MEMBERS);
                                }
                            }

                            // This test applies to structures as well. It needs at least one
                            // structure in the query view, because FillDependant1 lists the
                            // members of structure 0.
                            if (types.contains(Sorting.Type.DATA_CELL_VALUE)
                                && mCrQueryView.QueryView.getStructures().size() > 0)
                            {
                                mCriteriaComboBox.Items.Add(
                                    CrPropertySortingType.Constants.DATA_CELL_VALUE);
                            }

                            if (!qvChar.isStructure())
                            {
                                // The hierarchy criterion requires an assigned and active
                                // hierarchy, the same condition Initialize uses for the
                                // break-hierarchies check box.
                                if (types.contains(Sorting.Type.HIERARCHY) && qvChar.isHierarchyAssigned()
                                    && qvChar.getHierarchy().isActive())
                                {
                                    mCriteriaComboBox.Items.Add(
                                        CrPropertySortingType.Constants.HIERARCHY);
                                }

                                if (mSortByFilterValues || SortingSettings.SortingType.SortingType.SortingType == Sorting.Type.SELECTION)
                                {
                                    if (types.contains(Sorting.Type.SELECTION))
                                    {
                                        IComponentList selectionState = null;
                                        if (qvChar.supportsSelectionState())
                                        {
                                            selectionState = qvChar.getSelectionState();
                                        }
                                        var selectionSpace = qvChar.getSelectionSpace();
                                        // Selection is listed only if the selection space or the
                                        // selection state has components. The state is read only
                                        // when the characteristic supports it.
                                        if ((selectionSpace != null
                                            && selectionSpace.getComponents().size() > 0)
                                            || (selectionState != null
                                                && selectionState.getComponents().size() > 0))
                                        {
                                            mCriteriaComboBox.Items.Add(
                                                CrPropertySortingType.Constants.SELECTION);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // prepare selected property
            mCriteriaProperty = new CrPropertySortingType();
            // The combo is driven by a new property holding the current type. If that type is not
            // in the list (for example a selection sort whose selection is now empty),
            // SelectedItem is null.
            mCriteriaProperty.Value = SortingSettings.SortingType.SortingType;
            mCriteriaComboBox.Property = mCriteriaProperty;
            // In that case the first listed type is taken and written straight into
            // mSortingSettings, without a command. FillDependant1 and FillDependant2 then run
            // against this type.
            if (mCriteriaComboBox.SelectedItem == null && mCriteriaComboBox.Items.Count > 0)
            {
                mCriteriaComboBox.Property.Value = ((CoPropertyBase)mCriteriaComboBox.Items[0]).Value;
                mSortingSettings.SortingType.Value = mCriteriaComboBox.Property.Value;
            }

            // sorting criteria always provides a valid selection. Therefore, we ignore selectedMember.
            mOkButton.Enabled = true;
        }

        /// <summary>
        /// Disables both direction buttons for a hierarchy sort and enables them for any other
        /// type. It is called only when a SortingType command finishes.
        /// </summary>
        private void UpdateDirectionEnablement()
        {
            if (mSortingSettings.SortingType.SortingType.Equals(CrSortingType.Constants.HIERARCHY))
            {
                mSortAscendingRadioButton.Enabled = false;
                mSortDescendingRadioButton.Enabled = false;
            }
            else
            {
                mSortAscendingRadioButton.Enabled = true;
                mSortDescendingRadioButton.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the first dependent combo for the current criterion. Data cell value lists the
        /// non-formula members of structure 0, members lists the characteristic's presentations,
        /// attribute members lists its attributes, and default, hierarchy and selection hide the
        /// row. In measure mode the criterion is always data cell value.
        /// </summary>
        private void FillDependant1()
        {
            // get the used sorting criteria. This is the CrSortingType we like to use as input for the second combo
            // box (independent whether it was selected by the user through the first combo box or not).
            CrSortingType sortingCriteria = null;
            if (mMode == DialogMode.Characteristic)
            {
                sortingCriteria = mSortingSettings.SortingType.SortingType;
            }
            else
            {
                sortingCriteria = CrSortingType.Constants.DATA_CELL_VALUE;
            }

            mDependent1ComboBox.Items.Clear();

            // no second combo box needed? then we show "sort ascending/descending" radio buttons
            bool showControl = false;

            // value to select by default and to copy in ascending order
            CoPropertyBase selectedProperty = null;

            // These criteria need no second choice, so the row stays hidden and OK is enabled.
            if (sortingCriteria == CrSortingType.Constants.DEFAULT
                || sortingCriteria == CrSortingType.Constants.HIERARCHY
                || sortingCriteria == CrSortingType.Constants.SELECTION)
            {
                showControl = false;
                mOkButton.Enabled = true;
            }
            else if (sortingCriteria == CrSortingType.Constants.DATA_CELL_VALUE)
            {
                // The fallback target is set even if the query view has no structures. In that
                // case the row is simply hidden.
                selectedProperty = mSortingSettings.StructureMember0;
                if (mCrQueryView.QueryView.countStructures() > 0)
                {
                    showControl = true;
                    // first structure, first dimension
                    IQvStructure structure = mCrQueryView.QueryView.getStructure(0);
                    CrQvCharacteristic crStructure = mCrQueryView.GetCharacteristic(structure);
                    mDependent1Label.Text = CoDisplayUtils.GetText(crStructure);
                    // members
                    var members = structure.getMembers();
                    for (int i = 0; i < members.size(); i++)
                    {
                        IQvStructureMember member = members.get(i) as IQvStructureMember;
                        // Formula members are skipped, so a formula can never be picked as the
                        // sort column.
                        if (!(member is IQvFormula))
                        {
                            mDependent1ComboBox.Items.Add(
                                new CrPropertyBicsBaseWithoutLineBreak(mSortingSettings.StructureMember0,
                                    mCrQueryView.GetBicsWrapper(member)));
                        }
                    }

                    if (mSortingSettings.StructureMember0 != null)
                    {
                        // The combo is given a clone of the current member. When that value
                        // matches no listed item, SelectedItem stays null and the fallback below
                        // applies.
                        mDependent1ComboBox.Property = (CrPropertyBICSBase)mSortingSettings.StructureMember0.Clone();
                    }
                }
                else
                {
                    showControl = false;
                    mOkButton.Enabled = true;
                }
            }
            else
            {
                // Any criterion that reaches this branch shows the row. One that is neither
                // members nor attribute members gets an empty list, and the check below disables
                // OK.
                showControl = true;

                // if sorting by member
                if (sortingCriteria.Equals(CrSortingType.Constants.MEMBERS))
                {
                    selectedProperty = mSortingSettings.Presentation;
                    mDependent1Label.Text = CoLanguageOptions.GetLocalizedText("lbl.Presentation", "Display");
                    var possiblePresentations = Characteristic.Characteristic.getPresentations();
                    for (int i = 0; i < possiblePresentations.size(); i++)
                    {
                        CrPropertyPresentation propertyPresentation =
                            (CrPropertyPresentation)mSortingSettings.Presentation.Clone();
                        // Each item is a clone of the settings' presentation property with only
                        // the presentation replaced, so every entry has the same property shape as
                        // the setting it edits.
                        propertyPresentation.Presentation = CrPresentation.Create(((Presentation)possiblePresentations.get(i)).getName());
                        mDependent1ComboBox.Items.Add(propertyPresentation);
                    }
                    if (mSortingSettings.Presentation != null)
                    {
                        mDependent1ComboBox.Property = (CrPropertyPresentation)mSortingSettings.Presentation.Clone();
                    }
                }

                // if sorting by an attribute
                else if (sortingCriteria.Equals(CrSortingType.Constants.ATTRIBUTE_MEMBERS))
                {
                    selectedProperty = mSortingSettings.AttributeForSorting;
                    mDependent1Label.Text = CoLanguageOptions.GetLocalizedText("lbl.Attribute", "Attribute");
                    IQvAttribute crAttribute;
                    var attributes = Characteristic.Characteristic.getAttributes();

                    for (int i = 0; i < attributes.size(); i++)
                    {
                        crAttribute = (IQvAttribute)attributes.get(i);
                        // The same cloning pattern is used for attributes, with the wrapped
                        // attribute as the value.
                        var attribute = (CrPropertyBICSBase)mSortingSettings.AttributeForSorting.Clone();
                        attribute.CrBICSBaseValue = mCrQueryView.GetBicsWrapper(crAttribute);
                        mDependent1ComboBox.Items.Add(attribute);
                    }
                    if (mSortingSettings.AttributeForSorting != null)
                    {
                        mDependent1ComboBox.Property = (CrPropertyBICSBase)mSortingSettings.AttributeForSorting.Clone();
                    }
                }
            }

            // Three outcomes when the row is shown: the current value is listed, so OK is enabled;
            // it is not listed but items exist, so the first is taken; or the list is empty, so OK
            // is disabled.
            if (showControl)
            {
                if (mDependent1ComboBox.SelectedItem != null)
                {
                    mOkButton.Enabled = true;
                }
                else if (mDependent1ComboBox.Items.Count > 0)
                {
                    mDependent1ComboBox.Property = (CoPropertyBase)mDependent1ComboBox.Items[0];
                    // selectedProperty is the settings' own property, not a clone, so this writes
                    // the fallback value directly into mSortingSettings without a command.
                    selectedProperty.Value = mDependent1ComboBox.Property.Value;
                    mOkButton.Enabled = true;
                }
                else
                {
                    mOkButton.Enabled = false;
                }
            }

            // show or hide second combo box
            mDependent1ComboBox.Visible = showControl;
            mDependent1Label.Visible = showControl;
        }


        /// <summary>
        /// Fills the second dependent combo. Attribute members lists the presentations of the
        /// attribute chosen in the first combo. Data cell value lists the non-formula members of
        /// structure 1, and only when the query view has at least two structures. All other cases
        /// hide the row. It must run after FillDependant1, whose fallback may have just set the
        /// attribute read here.
        /// </summary>
        private void FillDependant2()
        {
            // get the used sorting criteria. This is the CrSortingType we like to use as input for the second combo
            // box (independent whether it was selected by the user through the first combo box or not).
            CrSortingType sortingCriteria = null;
            if (mMode == DialogMode.Characteristic)
            {
                sortingCriteria = mSortingSettings.SortingType.SortingType;
            }
            else
            {
                sortingCriteria = CrSortingType.Constants.DATA_CELL_VALUE;
            }

            mDependent2ComboBox.Items.Clear();

            // no second combo box needed? then we show "sort ascending/descending" radio buttons
            bool showControl = false;

            // value to select by default and to copy in ascending order
            CoPropertyBase selectedProperty = null;

            // if sorting by an attribute we have to show 
            if (sortingCriteria.Equals(CrSortingType.Constants.ATTRIBUTE_MEMBERS))
            {
                showControl = true;
                mDependent2Label.Text = CoLanguageOptions.GetLocalizedText("lbl.Presentation", "Display");
                selectedProperty = mSortingSettings.Presentation;
                // add available presentations
                CrQvAttribute attribute = (CrQvAttribute)mSortingSettings.AttributeForSorting.CrBICSBaseValue;
                // With no attribute chosen, the row is shown with an empty list, and the check
                // below disables OK.
                if (attribute != null)
                {
                    var possiblePresentations = attribute.Attribute.getPresentations();
                    for (int i = 0; i < possiblePresentations.size(); i++)
                    {
                        CrPropertyPresentation propertyPresentation =
                            (CrPropertyPresentation)mSortingSettings.Presentation.Clone();
                        propertyPresentation.Presentation = CrPresentation.Create(((Presentation)possiblePresentations.get(i)).getName());
                        mDependent2ComboBox.Items.Add(propertyPresentation);
                    }
                        if (mSortingSettings.Presentation != null)
                    {
                        mDependent2ComboBox.Property = (CrPropertyPresentation)mSortingSettings.Presentation.Clone();
                    }
                }
            }

            // sorting by structure member
            else if (sortingCriteria.Equals(CrSortingType.Constants.DATA_CELL_VALUE))
            {
                selectedProperty = mSortingSettings.StructureMember1;
                // With fewer than two structures, the row is hidden and OK keeps whatever state
                // the previous fill step left.
                if (mCrQueryView.QueryView.countStructures() > 1)
                {
                    showControl = true;
                    IQvStructure structure = mCrQueryView.QueryView.getStructure(1);
                    CrQvCharacteristic crStructure = mCrQueryView.GetCharacteristic(structure);
                    mDependent2Label.Text = CoDisplayUtils.GetText(crStructure);
                    var members = structure.getMembers();
                    for (int i = 0; i < members.size(); i++)
                    {
                        IQvStructureMember member = members.get(i) as IQvStructureMember;
                        // Formula members are skipped here as in FillDependant1.
                        if (!(member is IQvFormula))
                        {
                            mDependent2ComboBox.Items.Add(
                                new CrPropertyBicsBaseWithoutLineBreak(mSortingSettings.StructureMember1,
                                    mCrQueryView.GetBicsWrapper(member)));
                        }
                    }

                    if (mSortingSettings.StructureMember1 != null)
                    {
                        // As in the first combo, a clone of the current member drives the
                        // selection, and an unmatched value falls through to the first-item
                        // fallback.
                        mDependent2ComboBox.Property = (CrPropertyBICSBase)mSortingSettings.StructureMember1.Clone();
                    }
                }
                else
                {
                    showControl = false;
                }
            }
            else
            {
                showControl = false;
            }

            // set OK enabled / disabled
            if (showControl)
            {
                // The same three-way OK rule as in FillDependant1. When this row is hidden, OK is
                // left as the previous fill step set it.
                if (mDependent2ComboBox.SelectedItem != null)
                {
                    mOkButton.Enabled = true;
                }
                else if (mDependent2ComboBox.Items.Count > 0)
                {
                    mDependent2ComboBox.Property = (CoPropertyBase)mDependent2ComboBox.Items[0];
                    // The fallback writes into the settings' own Presentation or StructureMember1
                    // property, without a command.
                    selectedProperty.Value = mDependent2ComboBox.Property.Value;
                    mOkButton.Enabled = true;
                }
                else
                {
                    mOkButton.Enabled = false;
                }
            }

            // show or hide second/third combo box
            mDependent2ComboBox.Visible = showControl;
            mDependent2Label.Visible = showControl;
        }

        #endregion

        #region ICnCommandEnabledControl Member

        /// <summary>
        /// Handles the case indicating the dialog result 'OK'
        /// </summary>
        public void OKHandler()
        {
            // set dialog result, called when the user wants to return a result (e.g., by pressing ok)
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles the case indicating dialog result 'cancel'
        /// </summary>
        public void CancelHandler()
        {
            // set dialog result, called when the user wants to discard the dialog (e.g., by pressing cancel)
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Gets the command processor name.
        /// </summary>
        /// <value>The command processor name.</value>
        public string CommandProcessorName
        {
            // Fixed name for this dialog's command processor.
            get { return "ResultSortDialog"; }
        }

        /// <summary>
        /// Processing Control Command finished. Add a history item if this is a command.
        /// </summary>
        /// <param name="sender">Sender that is raising the event.</param>
        /// <param name="eventArgs">The ICoProcessingFinishedEventArgs event args</param>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Only the first source property of a finished MultiPropertyChange command is
            // examined. A BreakHierarchies change refreshes the check box in both modes. In
            // characteristic mode a SortingType change refreshes the direction buttons and both
            // dependent rows, in that order, because the second row depends on the first. An
            // AttributeForSorting change refreshes only the presentation row, and a
            // SortingDirection change refreshes the radios. Other names trigger no refresh.
            if (eventArgs.Command is CrCommandMultiPropertyChange)
            {
                CrCommandMultiPropertyChange command = (CrCommandMultiPropertyChange)eventArgs.Command;
                if (command.SourceProperties.Count > 0)
                {
                    CoPropertyBase property = command.SourceProperties[0];

                    if (property.Name == "BreakHierarchies")
                    {
                        FillBreakHierarchies();
                    }

                    if (mMode == DialogMode.Characteristic)
                    {
                        if (property.Name.Equals("SortingType"))
                        {
                            UpdateDirectionEnablement();
                            FillDependant1();
                            FillDependant2();
                        }
                        else if (property.Name == "AttributeForSorting")
                        {
                            FillDependant2();
                        }
                        else if (property.Name == "SortingDirection")
                        {
                            FillRadio();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the deserialized command
        /// </summary>
        /// <param name="commandProcessor">Command processor that executed the command.</param>
        /// <param name="iEventArgs">Event args (includes the command)</param>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // Deserialized commands from any other processor are ignored.
            if (ControlCommandProcessor != commandProcessor)
            {
                return;
            }
            // For each sorting editor view in a replayed command's context, a fresh view over this
            // dialog's own mSortingSettings is built and the context is recalculated, the same
            // step Initialize performs. The recalculation runs once per matching view.
            if (iEventArgs.Command != null && iEventArgs.Command.CommandContext != null && iEventArgs.Command.CommandContext.Views != null)
            {
                foreach (var view in iEventArgs.Command.CommandContext.Views)
                {
                    if (view is CnSortingEditorView)
                    {
                        CnSortingEditorView selectionContext = new CnSortingEditorView();
                        selectionContext.ModelObject = mSortingSettings;
                        var views = new List<ICoSelectable> { selectionContext };
                        ControlCommandProcessor.CalculateContext(views);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the deserialized context
        /// </summary>
        /// <param name="commandProcessor">Command processor that executed the command.</param>
        /// <param name="iEventArgs">Event args (includes the context)</param>
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Initializes the commands.
        /// </summary>
        /// <param name="commandProcessor">The command processor.</param>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // Registers MultiPropertyChange with the processor unless a command with that name is
            // already present. The radio handlers obtain their MultiPropertyChange commands from
            // this processor through GetCommandClone.
            var command = new CrCommandMultiPropertyChange(commandProcessor);
            if (commandProcessor.GetCommand(command.Name) == null)
            {
                commandProcessor.AddCommand(command);
            }
        }


        #region Error Handling

        ///<summary>
        ///Triggers the process of handling an exception. This method is expected to be called from the application's 
        ///catch blocks.
        ///</summary>
        ///
        ///<param name="exception">Exception caught in the application.</param>
        protected override void ProcessUnhandledException(Exception exception)
        {
            // If the session cannot suppress the exception as a warning, it is kept in
            // ExceptionStore. In both cases DialogResult is set to Abort, which ends the modal
            // dialog.
            if (!CrSession.Instance.ExceptionHelper.TrySuppressException(exception, null, 
                CoLogger.Severity.Warning, false))
            {
                // BICS_862619 store exception, then terminate the dialog
                CrSession.Instance.ExceptionStore = exception;
            }
            DialogResult = DialogResult.Abort;
            return;
        }

        #endregion

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing managed resources. The base
            // dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The rows sit at 50/66 (criteria), 90/106 and 130/146 (dependents), with
        /// the check box at 173. Initialize's measure-mode shift amounts are computed from these
        /// positions. Cancel is both the form's CancelButton and carries DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.mSortAscendingRadioButton = new CnRadioButton();
            this.mSortDescendingRadioButton = new CnRadioButton();
            this.mOkButton = new CnButton();
            this.mCancelButton = new CnButton();
            this.mCriteriaLabel = new CnLabel();
            this.mDependent1Label = new CnLabel();
            this.mDependent2Label = new CnLabel();
            this.mCriteriaComboBox = new CnCommandComboBox();
            this.mDependent1ComboBox = new CnCommandComboBox();
            this.mDependent2ComboBox = new CnCommandComboBox();
            this.mBreakHierarchiesCheckBox = new CnCommandCheckBox();
            ((ISupportInitialize)(this.mCriteriaComboBox)).BeginInit();
            ((ISupportInitialize)(this.mDependent1ComboBox)).BeginInit();
            ((ISupportInitialize)(this.mDependent2ComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mSortAscendingRadioButton
            // 
            this.mSortAscendingRadioButton.AutoSize = true;
            this.mSortAscendingRadioButton.Location = new Point(4, 4);
            this.mSortAscendingRadioButton.Margin = new Padding(3, 3, 3, 0);
            this.mSortAscendingRadioButton.Name = "mSortAscendingRadioButton";
            this.mSortAscendingRadioButton.Size = new Size(97, 17);
            this.mSortAscendingRadioButton.TabIndex = 0;
            this.mSortAscendingRadioButton.TabStop = true;
            this.mSortAscendingRadioButton.Text = "Sort Ascending";
            this.mSortAscendingRadioButton.TextKey = "rbt.SortAscending";
            this.mSortAscendingRadioButton.UseVisualStyleBackColor = true;
            this.mSortAscendingRadioButton.CheckedChanged += new EventHandler(this.rbSortAscending_CheckedChanged);
            // 
            // mSortDescendingRadioButton
            // 
            this.mSortDescendingRadioButton.AutoSize = true;
            this.mSortDescendingRadioButton.Location = new Point(4, 24);
            this.mSortDescendingRadioButton.Name = "mSortDescendingRadioButton";
            this.mSortDescendingRadioButton.Size = new Size(104, 17);
            this.mSortDescendingRadioButton.TabIndex = 1;
            this.mSortDescendingRadioButton.TabStop = true;
            this.mSortDescendingRadioButton.Text = "Sort Descending";
            this.mSortDescendingRadioButton.TextKey = "rbt.SortDescending";
            this.mSortDescendingRadioButton.UseVisualStyleBackColor = true;
            this.mSortDescendingRadioButton.CheckedChanged += new EventHandler(this.rbSortDescending_CheckedChanged);
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mOkButton.BorderColor = Color.Empty;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new Point(124, 208);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new Size(75, 23);
            this.mOkButton.TabIndex = 6;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mCancelButton.BorderColor = Color.Empty;
            this.mCancelButton.DialogResult = DialogResult.Cancel;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new Point(205, 208);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(75, 23);
            this.mCancelButton.TabIndex = 7;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.TextKey = "btn.Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // mCriteriaLabel
            // 
            this.mCriteriaLabel.AutoSize = true;
            this.mCriteriaLabel.ImageListKey = "";
            this.mCriteriaLabel.Location = new Point(4, 50);
            this.mCriteriaLabel.Name = "mCriteriaLabel";
            this.mCriteriaLabel.Size = new Size(40, 13);
            this.mCriteriaLabel.TabIndex = 3;
            this.mCriteriaLabel.Text = "Sort by";
            this.mCriteriaLabel.TextKey = "lbl.SortCriteria";
            // 
            // mDependent1Label
            // 
            this.mDependent1Label.AutoSize = true;
            this.mDependent1Label.ImageListKey = "";
            this.mDependent1Label.Location = new Point(4, 90);
            this.mDependent1Label.Name = "mDependent1Label";
            this.mDependent1Label.Size = new Size(73, 13);
            this.mDependent1Label.TabIndex = 5;
            this.mDependent1Label.Text = "[IObj/Present]";
            this.mDependent1Label.TextKey = "";
            // 
            // mDependent2Label
            // 
            this.mDependent2Label.AutoSize = true;
            this.mDependent2Label.ImageListKey = "";
            this.mDependent2Label.Location = new Point(4, 130);
            this.mDependent2Label.Name = "mDependent2Label";
            this.mDependent2Label.Size = new Size(65, 13);
            this.mDependent2Label.TabIndex = 7;
            this.mDependent2Label.Text = "[AttrPresent]";
            this.mDependent2Label.TextKey = "";
            // 
            // mCriteriaComboBox
            // 
            this.mCriteriaComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mCriteriaComboBox.ControlCommandProcessor = null;
            this.mCriteriaComboBox.DisableCommand = false;
            this.mCriteriaComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mCriteriaComboBox.Location = new Point(4, 66);
            this.mCriteriaComboBox.Name = "mCriteriaComboBox";
            this.mCriteriaComboBox.Property = null;
            this.mCriteriaComboBox.Size = new Size(276, 21);
            this.mCriteriaComboBox.TabIndex = 2;
            this.mCriteriaComboBox.TraceSerializingForSelectedItemsOnly = false;
            this.mCriteriaComboBox.UseWaitCursorEnum = CoUseWaitCursorEnum.No;
            // 
            // mDependent1ComboBox
            // 
            this.mDependent1ComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mDependent1ComboBox.ControlCommandProcessor = null;
            this.mDependent1ComboBox.DisableCommand = false;
            this.mDependent1ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mDependent1ComboBox.Location = new Point(4, 106);
            this.mDependent1ComboBox.Name = "mDependent1ComboBox";
            this.mDependent1ComboBox.Property = null;
            this.mDependent1ComboBox.Size = new Size(276, 21);
            this.mDependent1ComboBox.TabIndex = 3;
            this.mDependent1ComboBox.TraceSerializingForSelectedItemsOnly = false;
            this.mDependent1ComboBox.UseWaitCursorEnum = CoUseWaitCursorEnum.No;
            // 
            // mDependent2ComboBox
            // 
            this.mDependent2ComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mDependent2ComboBox.ControlCommandProcessor = null;
            this.mDependent2ComboBox.DisableCommand = false;
            this.mDependent2ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mDependent2ComboBox.Location = new Point(4, 146);
            this.mDependent2ComboBox.Name = "mDependent2ComboBox";
            this.mDependent2ComboBox.Property = null;
            this.mDependent2ComboBox.Size = new Size(276, 21);
            this.mDependent2ComboBox.TabIndex = 4;
            this.mDependent2ComboBox.TraceSerializingForSelectedItemsOnly = false;
            this.mDependent2ComboBox.UseWaitCursorEnum = CoUseWaitCursorEnum.No;
            // 
            // mBreakHierarchiesCheckBox
            // 
            this.mBreakHierarchiesCheckBox.AutoSize = true;
            this.mBreakHierarchiesCheckBox.ControlCommandProcessor = null;
            this.mBreakHierarchiesCheckBox.Location = new Point(4, 173);
            this.mBreakHierarchiesCheckBox.Name = "mBreakHierarchiesCheckBox";
            this.mBreakHierarchiesCheckBox.Property = null;
            this.mBreakHierarchiesCheckBox.Size = new Size(110, 17);
            this.mBreakHierarchiesCheckBox.TabIndex = 5;
            this.mBreakHierarchiesCheckBox.Text = "Break Hierarchies";
            this.mBreakHierarchiesCheckBox.TextKey = "chk.BreakHierarchies";
            this.mBreakHierarchiesCheckBox.UseVisualStyleBackColor = true;
            this.mBreakHierarchiesCheckBox.UseWaitCursorEnum = CoUseWaitCursorEnum.No;
            // 
            // CnResultSortingControl
            // 
            this.AcceptButton = this.mOkButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new Size(284, 235);
            this.Controls.Add(this.mBreakHierarchiesCheckBox);
            this.Controls.Add(this.mDependent2ComboBox);
            this.Controls.Add(this.mDependent1ComboBox);
            this.Controls.Add(this.mCriteriaComboBox);
            this.Controls.Add(this.mDependent2Label);
            this.Controls.Add(this.mDependent1Label);
            this.Controls.Add(this.mCriteriaLabel);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.Controls.Add(this.mSortDescendingRadioButton);
            this.Controls.Add(this.mSortAscendingRadioButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CnResultSortingControl";
            this.Load += new EventHandler(this.CnResultSortingControl_Load);
            ((ISupportInitialize)(this.mCriteriaComboBox)).EndInit();
            ((ISupportInitialize)(this.mDependent1ComboBox)).EndInit();
            ((ISupportInitialize)(this.mDependent2ComboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
