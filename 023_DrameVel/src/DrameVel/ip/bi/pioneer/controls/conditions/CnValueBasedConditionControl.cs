/*
 * Edits a value-based condition. Init fills one drop-down with key-figure choices and another with
 * members of the query view's characteristic structure, then hands the condition to a nested rules
 * control and decides which drop-downs are shown. Both drop-downs are bound to property objects
 * whose names ProcessingFinishedHandler watches. When the control's command processor finishes a
 * multi-property change touching one of those names, Redisplay copies the condition's current
 * values back into the bound properties. Entering a drop-down, or deserializing a command or
 * context, recalculates the processor's context around an editor view of the condition.
 * InitializeComponent must run before the properties are bound, and the handlers only do useful
 * work after Init has stored a condition.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using BiControls.Models;

namespace dramevel.ip.bi.pioneer.controls.conditions
{
    /// <summary>
    /// The public handlers take a CoCommandProcessor or a sender and compare it with
    /// ControlCommandProcessor, so they act only for the processor assigned to this control.
    /// </summary>
    public class CnValueBasedConditionControl : UserControl, ICnCommandEnabledControl
    {
        /// <summary>
        /// Bound to the key-figure combo in the constructor. Its Name is one of the names
        /// ProcessingFinishedHandler matches, and Redisplay refreshes its value from the
        /// condition's _KyfStructureMember.
        /// </summary>
        private readonly CrPropertyBICSBase mPropertyKyfStructureMember;
        /// <summary>
        /// Bound to the structure combo in the constructor. Its Name is matched in
        /// ProcessingFinishedHandler, and Redisplay refreshes its value from the condition's
        /// _CharStructureMember.
        /// </summary>
        private readonly CrPropertyBICSBase mPropertyCharStructureMember;

        /// <summary>
        /// Not bound to any combo in this class. Only its Name, "CharacteristicAssignment", is
        /// used, as a third name that triggers Redisplay in ProcessingFinishedHandler.
        /// </summary>
        private readonly CrPropertyCharacteristicAssignment mPropertyCharacteristicAssignment;


        public CnValueBasedConditionControl()
        {
            // Must come first because it creates both combo boxes; assigning Property below would
            // otherwise dereference still-null fields.
            InitializeComponent();

            mPropertyCharacteristicAssignment = new CrPropertyCharacteristicAssignment()
                { Name = "CharacteristicAssignment" };

            mPropertyKyfStructureMember = new CrPropertyBICSBase() { Name = "_KyfStructureMember" };
            mMeasureSettingsCombo.Property = mPropertyKyfStructureMember;

            mPropertyCharStructureMember = new CrPropertyBICSBase() { Name = "_CharStructureMember" };
            mCombo2Structure.Property = mPropertyCharStructureMember;

            // Runs after InitializeComponent, so the System style replaces the Standard FlatStyle
            // that the designer code sets on both combos.
            mMeasureSettingsCombo.FlatStyle = FlatStyle.System;
            mCombo2Structure.FlatStyle = FlatStyle.System;

        }

        /// <summary>
        /// Compared with Equals in each handler. The deserialization handlers call Equals on this
        /// value itself, so it must be set before they can fire.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor { get; set; }

        /// <summary>
        /// With a null query view, neither combo is touched and no flag is set, so only the rules
        /// control is initialized; flags set by an earlier call are never cleared.
        /// </summary>
        public void Init(CrValueBasedCondition iCondition, CrQueryView iQueryView, bool iDisplayMode)
        {
            mCondition = iCondition;
            mQueryView = iQueryView;
            mDisplayMode = iDisplayMode;

            if (iQueryView != null)
            {
                mMeasureSettingsCombo.Items.Clear();

                // A key figure fixed in the filter takes precedence: the combo holds just its
                // text, already selected. The structure branch, including the characteristic
                // combo, is skipped entirely.
                if (mCondition.HasKeyfInFilter)
                {
                    mWithKyf = true;
                    // Keyf in the filter
                    mMeasureSettingsCombo.Items.Add(mCondition.GetKeyfigureText());
                    mMeasureSettingsCombo.SelectedItem = mMeasureSettingsCombo.Items[0];
                }
                else
                {
                    // KYF Structure with Members
                    List<IQvStructureMember> measureStructureMembers = GetMembers(iQueryView.QueryView, true);
                    // GetMembers returns null only when no key-figure structure exists. An empty
                    // list still sets the flag, so the combo is shown with no items.
                    if (measureStructureMembers != null)
                    {
                        mWithKyfStructure = true;
                        foreach (IQvStructureMember item in measureStructureMembers)
                        {
                            // The wrapper is cast to CrQvCharacteristicMember, so a member whose
                            // wrapper is of another type throws InvalidCastException here.
                            var member = new CrPropertyBicsBaseWithoutLineBreak(new CrPropertyBICSBase(),
                                (CrQvCharacteristicMember)iQueryView.GetBicsWrapper(item));
                            mMeasureSettingsCombo.Items.Add(member);
                        }
                    }

                    // Cleared only in this branch, so in the key-figure-in-filter case the
                    // structure combo keeps whatever items it held before.
                    mCombo2Structure.Items.Clear();
                    // Char Structure with Members
                    List<IQvStructureMember> characteristicStructureMembers = GetMembers(iQueryView.QueryView, false);
                    if (characteristicStructureMembers != null)
                    {
                        mWithCharStructure = true;
                        // Starts with a null value and takes over the first usable member's value.
                        // It stays null for an empty list, and that null is what gets written to
                        // the condition's _CharStructureMember below.
                        var firstMember = new CrPropertyBicsBaseWithoutLineBreak(new CrPropertyBICSBase(), null);

                        foreach (IQvStructureMember item in characteristicStructureMembers)
                        {
                            var member = new CrPropertyBicsBaseWithoutLineBreak(new CrPropertyBICSBase(),
                                iQueryView.GetBicsWrapper(item));
                            // Tested on every pass, so a member whose wrapped value is null does
                            // not block a later one. For example, with members A, B and C, A is
                            // copied in and the test is false for B and C.
                            if (firstMember.CrBICSBaseValue == null)
                            {
                                firstMember.AssignFrom(member);
                            }

                            mCombo2Structure.Items.Add(member);
                        }


                        // The flag is already set for an empty list, so a structure with no
                        // non-formula members leaves the combo without a selection.
                        if (mCombo2Structure.Items.Count > 0)
                        {
                            mCombo2Structure.SelectedItem = mCombo2Structure.Items[0];
                        }

                        // show KEYF if there is no KEYF in the char structure
                        var structure = mQueryView.QueryView.getStructure(0);
                        // Structure 0 exists because a characteristic structure was found. If it
                        // holds no key figures, the fixed text is appended, but index 0 is
                        // selected. With structures [characteristics, key figures], the text lands
                        // after the key-figure members, and the first member is what gets
                        // selected.
                        if (!structure.containsKeyfigures())
                        {
                            mMeasureSettingsCombo.Items.Add(
                                CoLanguageOptions.GetLocalizedText("lbl.con.BasedOnFix",
                                    "Based on Measure in Filter"));
                            mMeasureSettingsCombo.SelectedItem = mMeasureSettingsCombo.Items[0];
                        }

                        // init CharStructureMember property
                        mCondition._CharStructureMember.CrBICSBaseValue = firstMember.CrBICSBaseValue;
                    }
                }
            }

            // Runs on every Init, whether or not a query view was given.
            mConditionRulesControl.Init(iCondition, iDisplayMode);

            Redisplay();
        }

        /// <summary>
        /// Sets the visibility of the two combo/label pairs from the flags set in Init and copies
        /// the condition's structure-member values into the bound properties. It does nothing while
        /// no condition is stored.
        /// </summary>
        private void Redisplay()
        {
            if (mCondition != null)
            {
                if (mWithKyfStructure || mWithKyf)
                {
                    // Settings for Keyfs
                    mMeasureSettingsCombo.Visible = true;
                    mMeasureSettingsLabel.Visible = true;

                    if (mCondition._KyfStructureMember != null)
                    {
                        mPropertyKyfStructureMember.CrBICSBaseValue = mCondition._KyfStructureMember.CrBICSBaseValue;
                    }
                }
                else
                {
                    mMeasureSettingsCombo.Visible = false;
                    mMeasureSettingsLabel.Visible = false;
                }

                // Applied after the key-figure block, so a characteristic structure forces the
                // measure combo visible even when both key-figure flags are false. For example, a
                // query view with only a characteristic structure shows the measure combo holding
                // just the fixed "Based on Measure in Filter" text.
                if (mWithCharStructure)
                {
                    mMeasureSettingsCombo.Visible = true;
                    mMeasureSettingsLabel.Visible = true;
                    // Settings for char structure
                    mCombo2Structure.Visible = true;
                    mLabel2Structure.Visible = true;

                    if (mCondition._CharStructureMember != null)
                    {
                        mPropertyCharStructureMember.CrBICSBaseValue = mCondition._CharStructureMember.CrBICSBaseValue;
                    }
                }
                else
                {
                    mCombo2Structure.Visible = false;
                    mLabel2Structure.Visible = false;
                }

                // Rebuilt on each Redisplay, replacing the single-text name that the designer code
                // set. It joins the Settings and Based on Measure texts across a line break.
                mMeasureSettingsCombo.AccessibleName = CoLanguageOptions.GetLocalizedText("lbl.Con.Settings", "Settings ") + " " +
                                                       Environment.NewLine + "                                                        " + CoLanguageOptions.GetLocalizedText("lbl.Con.BasedMeasure", "Based on Measure:");
            }
        }

        /// <summary>
        /// Returns null when there is no structure of the requested kind or its member list or
        /// iterator is null; otherwise it returns a possibly empty list. Formula members are
        /// dropped and repeats removed via List.Contains, which makes the loop quadratic in member
        /// count. For example, [M1, F1, M1, M2], where F1 is a formula, gives [M1, M2].
        /// </summary>
        private List<IQvStructureMember> GetMembers(IQueryView iQueryView, bool iKyf)
        {
            List<IQvStructureMember> retValue = null;

            IQvStructure structure = GetStructure(iQueryView, iKyf);

            if (structure != null)
            {
                java.util.List bacmembers = structure.getMembers();

                if (bacmembers != null)
                {
                    Iterator iter = bacmembers.iterator();

                    if (iter != null)
                    {
                        retValue = new List<IQvStructureMember>();

                        IQvStructureMember struMember = null;

                        while (iter.hasNext())
                        {
                            struMember = (IQvStructureMember)iter.next();

                            if (!(struMember is IQvFormula) && !retValue.Contains(struMember))
                            {
                                retValue.Add(struMember);
                            }
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Scans the structures in index order and returns the first whose containsKeyfigures
        /// result equals iKyf, or null when none matches or iQv is null. For example, structures
        /// [characteristics, key figures] give index 1 for iKyf true and index 0 for false.
        /// </summary>
        private IQvStructure GetStructure(IQueryView iQv, bool iKyf)
        {
            IQvStructure structure = null;

            IQvStructure firstStructure = null;

            if (iQv != null)
            {
                for (int i = 0; i < iQv.countStructures(); i++)
                {
                    structure = iQv.getStructure(i);

                    if (iKyf)
                    {
                        // get kyf structure
                        if (structure.containsKeyfigures())
                        {
                            firstStructure = structure;
                            break;
                        }
                    }
                    else
                    {
                        // get char structure
                        if (!structure.containsKeyfigures())
                        {
                            firstStructure = structure;
                            break;
                        }
                    }
                }
            }

            return firstStructure;
        }

        /// <summary>
        /// Wired to SelectedIndexChanged of both combos in InitializeComponent; the body is empty,
        /// so selection changes have no effect through this handler.
        /// </summary>
        private void Member_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to Enter of both combos. Focusing either combo puts a fresh CnConditionEditorView
        /// around the condition into CalculateContext. This is skipped until a processor is
        /// assigned and Init has stored a condition.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            // Set condition to command context
            CnSession.Instance.DoControlUserAction(this, delegate
                {
                    if (ControlCommandProcessor != null)
                    {
                        if (mCondition != null)
                        {
                            CnConditionEditorView editorView = new CnConditionEditorView { ModelObject = mCondition };
                            List<ICoSelectable> selectables = new List<ICoSelectable> { editorView };
                            ControlCommandProcessor.CalculateContext(selectables);
                        }
                    }
                },
                CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Delegates entirely to the rules control; the selections in the two combos are not
        /// checked here.
        /// </summary>
        public bool ValidateCondition()
        {
            return mConditionRulesControl.ValidateRules();
        }

        /// <summary>
        /// Reacts on the event: processing has finished.
        /// </summary>
        /// <param name="sender">contains the the event sender.</param>
        /// <param name="eventArgs">contains the event arguments.</param>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            bool fill = false;

            // Check if the CommandProcessor is the correct
            if (sender.Equals(ControlCommandProcessor))
            {
                // Only multi-property changes can trigger a refresh; any other command type leaves
                // fill false.
                var changeCommand = eventArgs.Command as CrCommandMultiPropertyChange;

                if (changeCommand != null)
                {
                    // Names are compared as strings, so any source property named
                    // "_KyfStructureMember", "_CharStructureMember" or "CharacteristicAssignment"
                    // triggers Redisplay, whatever object it is. The first match ends the loop
                    // because one refresh covers all three.
                    foreach (CoPropertyBase property in changeCommand.SourceProperties)
                    {
                        if (property.Name.Equals(mPropertyKyfStructureMember.Name))
                        {
                            fill = true;
                            break;
                        }

                        if (property.Name.Equals(mPropertyCharStructureMember.Name))
                        {
                            fill = true;
                            break;
                        }

                        if (property.Name.Equals(mPropertyCharacteristicAssignment.Name))
                        {
                            fill = true;
                            break;
                        }
                    }
                }

                if (fill)
                {
                    Redisplay();
                }
            }
        }


        /// <summary>
        /// Recreates the context only for this control's processor and only when the deserialized
        /// command carries a context.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor,
            CoCommandDeserializedEventArgs iEventArgs)
        {
            if (ControlCommandProcessor.Equals(commandProcessor))
            {
                if (iEventArgs.Command?.CommandContext != null)
                {
                    RecreateContext(iEventArgs.Command.CommandContext);
                }
            }
        }


        /// <summary>
        /// Same processor check as CommandDeserializedHandler, but the context comes directly from
        /// the event arguments.
        /// </summary>
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor,
            CoContextDeserializedEventArgs iEventArgs)
        {
            if (ControlCommandProcessor.Equals(commandProcessor) && iEventArgs.Context != null)
            {
                RecreateContext(iEventArgs.Context);
            }
        }

        /// <summary>
        /// Restored views are only inspected for their type. Each CnConditionEditorView found is
        /// replaced by a new one wrapping this control's mCondition, so two such views make
        /// CalculateContext run twice with the same selection. A null Views list leaves the context
        /// unchanged.
        /// </summary>
        private void RecreateContext(CoCommandContext iContext)
        {
            if (iContext.Views == null)
            {
                return;
            }

            foreach (ICoSelectable view in iContext.Views)
            {
                if (view is CnConditionEditorView)
                {
                    CnConditionEditorView editorView = new CnConditionEditorView { ModelObject = mCondition };
                    List<ICoSelectable> selectables = new List<ICoSelectable> { editorView };
                    ControlCommandProcessor.CalculateContext(selectables);
                }
            }
        }


        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // This control activates a property command that assigns the select properties to the command processor.
            // Resolve the command class via property change command, because the corresponding command instance is used by property.
            CrCommandMultiPropertyChange command = new CrCommandMultiPropertyChange(commandProcessor);

            // Registration is keyed by command name, so for a processor that already has this
            // command, the existing instance is kept and the new one is discarded.
            if (commandProcessor.GetCommand(command.Name) == null)
            {
                commandProcessor.AddCommand(command);
            }
        }


        /// <summary>
        /// Detaches ProcessingFinishedHandler and the rules control's handlers, so the processor
        /// stops calling back into a discarded control. It skips the detach when no processor was
        /// set.
        /// </summary>
        public void RemoveEventHandlers()
        {
            if (ControlCommandProcessor != null)
            {
                ControlCommandProcessor.ProcessingFinished -= ProcessingFinishedHandler;
            }

            if (mConditionRulesControl != null)
            {
                mConditionRulesControl.RemoveEventHandlers();
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mMeasureSettingsLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox mMeasureSettingsCombo;
        private CnConditionRulesControl mConditionRulesControl;
        /// <summary>
        /// Set only by Init; Redisplay and Control_Enter do nothing while it is null.
        /// </summary>
        private CrValueBasedCondition mCondition;
        private CrQueryView mQueryView;
        private bool mDisplayMode = false;

        private System.Windows.Forms.SplitContainer mSplitContainer;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mLabel2Structure;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox mCombo2Structure;
        /// <summary>
        /// These three flags are set to true by Init according to which source filled the measure
        /// and structure combos, and only Redisplay reads them to decide visibility. Nothing in
        /// this class resets them to false.
        /// </summary>
        private bool mWithKyfStructure;
        private bool mWithKyf;
        private bool mWithCharStructure;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnSeparatorLabel mSettingsLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnSeparatorLabel mDefinitionLabel;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mMeasureSettingsLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mMeasureSettingsCombo = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox();
            this.mConditionRulesControl = new dramevel.ip.bi.pioneer.controls.conditions.CnConditionRulesControl();
            this.mSplitContainer = new System.Windows.Forms.SplitContainer();
            this.mCombo2Structure = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox();
            this.mLabel2Structure = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mSettingsLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnSeparatorLabel();
            this.mDefinitionLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnSeparatorLabel();
            ((System.ComponentModel.ISupportInitialize)(this.mMeasureSettingsCombo)).BeginInit();
            this.mSplitContainer.Panel1.SuspendLayout();
            this.mSplitContainer.Panel2.SuspendLayout();
            this.mSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCombo2Structure)).BeginInit();
            this.SuspendLayout();
            // 
            // mMeasureSettingsLabel
            // 
            this.mMeasureSettingsLabel.AutoSize = true;
            this.mMeasureSettingsLabel.ImageListKey = "";
            this.mMeasureSettingsLabel.Location = new System.Drawing.Point(4, 3);
            this.mMeasureSettingsLabel.Name = "mMeasureSettingsLabel";
            this.mMeasureSettingsLabel.Size = new System.Drawing.Size(99, 13);
            this.mMeasureSettingsLabel.TabIndex = 0;
            this.mMeasureSettingsLabel.Text = "Based on Measure:";
            this.mMeasureSettingsLabel.TextKey = "lbl.Con.BasedMeasure";
            // 
            // mMeasureSettingsCombo
            // 
            this.mMeasureSettingsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mMeasureSettingsCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mMeasureSettingsCombo.ControlCommandProcessor = null;
            this.mMeasureSettingsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mMeasureSettingsCombo.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mMeasureSettingsCombo.Location = new System.Drawing.Point(4, 19);
            this.mMeasureSettingsCombo.MaxDropDownItems = 100;
            this.mMeasureSettingsCombo.Name = "mMeasureSettingsCombo";
            this.mMeasureSettingsCombo.Property = null;
            this.mMeasureSettingsCombo.Size = new System.Drawing.Size(141, 21);
            this.mMeasureSettingsCombo.TabIndex = 0;
            this.mMeasureSettingsCombo.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.No;
            this.mMeasureSettingsCombo.SelectedIndexChanged += new System.EventHandler(this.Member_SelectedIndexChanged);
            this.mMeasureSettingsCombo.Enter += new System.EventHandler(this.Control_Enter);
            this.mMeasureSettingsCombo.AccessibleName =dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions.GetLocalizedText("lbl.Con.BasedMeasure", "Based on Measure:");
            // 
            // mConditionRulesControl
            // 
            this.mConditionRulesControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mConditionRulesControl.ControlCommandProcessor = null;
            this.mConditionRulesControl.Location = new System.Drawing.Point(0, 102);
            this.mConditionRulesControl.Name = "mConditionRulesControl";
            this.mConditionRulesControl.Size = new System.Drawing.Size(294, 348);
            this.mConditionRulesControl.TabIndex = 1;
            // 
            // mSplitContainer
            // 
            this.mSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSplitContainer.Location = new System.Drawing.Point(0, 30);
            this.mSplitContainer.Name = "mSplitContainer";
            // 
            // mSplitContainer.Panel1
            // 
            this.mSplitContainer.Panel1.Controls.Add(this.mMeasureSettingsCombo);
            this.mSplitContainer.Panel1.Controls.Add(this.mMeasureSettingsLabel);
            // 
            // mSplitContainer.Panel2
            // 
            this.mSplitContainer.Panel2.Controls.Add(this.mCombo2Structure);
            this.mSplitContainer.Panel2.Controls.Add(this.mLabel2Structure);
            this.mSplitContainer.Size = new System.Drawing.Size(294, 52);
            this.mSplitContainer.SplitterDistance = 147;
            this.mSplitContainer.TabIndex = 0;
            this.mSplitContainer.TabStop = false;
            // 
            // mCombo2Structure
            // 
            this.mCombo2Structure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCombo2Structure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCombo2Structure.ControlCommandProcessor = null;
            this.mCombo2Structure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCombo2Structure.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mCombo2Structure.Location = new System.Drawing.Point(3, 19);
            this.mCombo2Structure.MaxDropDownItems = 100;
            this.mCombo2Structure.Name = "mCombo2Structure";
            this.mCombo2Structure.Property = null;
            this.mCombo2Structure.Size = new System.Drawing.Size(137, 21);
            this.mCombo2Structure.TabIndex = 1;
            this.mCombo2Structure.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.No;
            this.mCombo2Structure.SelectedIndexChanged += new System.EventHandler(this.Member_SelectedIndexChanged);
            this.mCombo2Structure.Enter += new System.EventHandler(this.Control_Enter);
            this.mCombo2Structure.AccessibleName = dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions.GetLocalizedText("lbl.Con.Based2Structure", "And on Structure Member:");
            // 
            // mLabel2Structure
            // 
            this.mLabel2Structure.AutoSize = true;
            this.mLabel2Structure.ImageListKey = "";
            this.mLabel2Structure.Location = new System.Drawing.Point(3, 3);
            this.mLabel2Structure.Name = "mLabel2Structure";
            this.mLabel2Structure.Size = new System.Drawing.Size(131, 13);
            this.mLabel2Structure.TabIndex = 0;
            this.mLabel2Structure.Text = "And on Structure Member:";
            this.mLabel2Structure.TextKey = "lbl.Con.Based2Structure";
            // 
            // mSettingsLabel
            // 
            this.mSettingsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSettingsLabel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.mSettingsLabel.Gap = 5;
            this.mSettingsLabel.ImageListKey = "";
            this.mSettingsLabel.Location = new System.Drawing.Point(4, 13);
            this.mSettingsLabel.Name = "mSettingsLabel";
            this.mSettingsLabel.Size = new System.Drawing.Size(287, 14);
            this.mSettingsLabel.TabIndex = 0;
            this.mSettingsLabel.Text = "Settings";
            this.mSettingsLabel.TextKey = "lbl.Con.Settings";
            this.mSettingsLabel.AccessibleName = dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions.GetLocalizedText("lbl.Con.Settings", "Settings");
            // 
            // mDefinitionLabel
            // 
            this.mDefinitionLabel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.mDefinitionLabel.Gap = 5;
            this.mDefinitionLabel.ImageListKey = "";
            this.mDefinitionLabel.Location = new System.Drawing.Point(4, 85);
            this.mDefinitionLabel.Name = "mDefinitionLabel";
            this.mDefinitionLabel.Size = new System.Drawing.Size(287, 14);
            this.mDefinitionLabel.TabIndex = 0;
            this.mDefinitionLabel.Text = "Definition";
            this.mDefinitionLabel.TextKey = "lbl.Con.Definition";
            this.mDefinitionLabel.AccessibleName =dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions.GetLocalizedText("lbl.Con.Definition", "Definition");
            // 
            // CnValueBasedConditionControl
            // 
            this.Controls.Add(this.mSettingsLabel);
            this.Controls.Add(this.mSplitContainer);
            this.Controls.Add(this.mDefinitionLabel);
            this.Controls.Add(this.mConditionRulesControl);
            this.Name = "CnValueBasedConditionControl";
            this.Size = new System.Drawing.Size(294, 457);
            ((System.ComponentModel.ISupportInitialize)(this.mMeasureSettingsCombo)).EndInit();
            this.mSplitContainer.Panel1.ResumeLayout(false);
            this.mSplitContainer.Panel1.PerformLayout();
            this.mSplitContainer.Panel2.ResumeLayout(false);
            this.mSplitContainer.Panel2.PerformLayout();
            this.mSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mCombo2Structure)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
