/*
 * Shows and edits how the characteristics selected in the navigation pane present their members
 * and texts, their sorting and their totals. InitCommandInfrastructure binds the combos and the
 * sorting button to commands fetched by name from the command processor. Display then refills the
 * panel for each new selection: it swaps the registered characteristics, sets the general fields
 * and lets DisplayProperties rebuild every combo's value list. The nested command classes split
 * one presentation value list at its separator, with member display keeping the part before it and
 * text presentation the part after it. Virtual hooks let derived controls hide text presentation,
 * sorting or totals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Navigation pane properties of characteristics: how their members and texts are displayed,
    /// their sorting and their totals. Derived controls serve attributes, structures and measures.
    /// </summary>
    public class CnPropertiesControlCharacteristic : CnPropertiesControl
    {
        /// <summary>Name of the navigation pane's command that changes the member display (key, text, ...).</summary>
        protected const string COMMAND_CHANGE_PRESENTATION = "dramevel.ip.bi.pioneer.controls.command.NavPropChangePresentation";
        /// <summary>Name of the navigation pane's command that changes the text presentation (short, medium, long text).</summary>
        protected const string COMMAND_CHANGE_TEXT_PRESENTATION = "dramevel.ip.bi.pioneer.controls.command.NavPropChangeTextPresentation";
        /// <summary>Name of the command that changes or removes the member display.</summary>
        protected const string COMMAND_CHANGE_OR_REMOVE_PRESENTATION = "dramevel.ip.bi.pioneer.controls.command.NavPropChangeOrRemovePresentation";
        /// <summary>Name of the command that changes or removes the text presentation.</summary>
        protected const string COMMAND_CHANGE_OR_REMOVE_TEXT_PRESENTATION = "dramevel.ip.bi.pioneer.controls.command.NavPropChangeOrRemoveTextPresentation";

        /// <summary>
        /// Looked up only in InitCommandInfrastructure, for the sorting button and the totals
        /// combo.
        /// </summary>
        private const string COMMAND_CHANGE_SORTING = "dramevel.ip.bi.pioneer.core.command.changeCharacteristicSorting";
        private const string COMMAND_TOTALS = "dramevel.ip.bi.pioneer.core.command.NavTotals";

        /// <summary>The characteristics of the selection, each registered as a state listener.</summary>
        protected List<CrBicsBase> mCharacteristics = new List<CrBicsBase>();

        /// <summary>
        /// Protected so derived controls can reach the combos and the button that
        /// InitCommandInfrastructure binds to commands.
        /// </summary>
        protected CnCommandValueListComboBox mMemberPresentationCombo;
        protected CnCommandValueListComboBox mTextPresentationCombo;
        protected CnCommandValueListComboBox mTotalsCombo;
        protected CnCommandButton mSortingButton;

        private CnGroupBox mPresentationGroupBox;
        private CnLabel mMemberPresentationLabel;
        private CnLabel mTextPresentationLabel;
        private CnGroupBox mSortingGroupBox;
        private CnGroupBox mTotalsGroupBox;
        /// <summary>
        /// Five-pixel top-docked gaps after each group box; DisplayProperties hides the sorting and
        /// totals spacers together with their boxes.
        /// </summary>
        private CnPanel mPanelSpacerPresentation;
        private CnPanel mPanelSpacerSorting;
        private CnPanel mPanelSpacerTotals;

        public CnPropertiesControlCharacteristic()
        {
            InitializeComponent();
            mModelType = "Characteristics";
        }

        #region Command infrastructure

        protected override void InitCommandInfrastructure()
        {
            base.InitCommandInfrastructure();
            // Without a processor the combos and the button keep whatever commands they had; the
            // base setup still runs first.
            if (CommandProcessor == null)
            {
                return;
            }
            // Each combo gets the processor before its command.
            mMemberPresentationCombo.ControlCommandProcessor = CommandProcessor;
            mTextPresentationCombo.ControlCommandProcessor = CommandProcessor;
            mTotalsCombo.ControlCommandProcessor = CommandProcessor;
            // The member and text combos use the change-or-remove variants. Because of the "as"
            // casts, a command that is missing or not a value-list command leaves the combo's
            // Command null.
            mMemberPresentationCombo.Command = CommandProcessor.GetCommand(COMMAND_CHANGE_OR_REMOVE_PRESENTATION) as CoCommandValueListBase;
            mTextPresentationCombo.Command = CommandProcessor.GetCommand(COMMAND_CHANGE_OR_REMOVE_TEXT_PRESENTATION) as CoCommandValueListBase;
            mTotalsCombo.Command = CommandProcessor.GetCommand(COMMAND_TOTALS) as CoCommandValueListBase;
            mSortingButton.Command = CommandProcessor.GetCommand(COMMAND_CHANGE_SORTING);
        }

        #endregion

        #region Display

        public override bool SupportsDisplay(CoCommandContext iCommandContext)
        {
            // A missing context or view list rejects the selection.
            if (iCommandContext == null || iCommandContext.Views == null)
            {
                return false;
            }
            // Every view must map to a non-structure characteristic, and one failing view rejects
            // the whole selection. An empty Views list passes, so this control then shows with no
            // characteristics.
            foreach (ICoSelectable view in iCommandContext.Views)
            {
                CrQvCharacteristic characteristic = CrTypes.Instance.TryGetCrQvCharacteristic(view.ModelObject);
                if (characteristic == null || characteristic.Characteristic == null || characteristic.Characteristic.isStructure())
                {
                    return false;
                }
            }
            return true;
        }

        public override void Display(CoCommandContext iCommandContext)
        {
            // The control and its three combos are blocked from executing commands while the lists
            // are rebuilt. The finally block clears the flags even if a step throws, and
            // base.Display runs only after they are cleared.
            PreventCommandExecution = true;
            mMemberPresentationCombo.PreventCommandExecution = true;
            mTextPresentationCombo.PreventCommandExecution = true;
            mTotalsCombo.PreventCommandExecution = true;
            try
            {
                // Removing before adding unregisters the old selection, so a characteristic kept
                // across two selections ends up registered once, not twice.
                RemoveCharacteristics();
                AddCharacteristics(iCommandContext);
                // The general fields are set before the specific properties are displayed.
                DisplayGeneralProperties();
                DisplayProperties();
            }
            finally
            {
                mMemberPresentationCombo.PreventCommandExecution = false;
                mTextPresentationCombo.PreventCommandExecution = false;
                mTotalsCombo.PreventCommandExecution = false;
                PreventCommandExecution = false;
            }
            base.Display(iCommandContext);
        }

        protected override void DisplayProperties()
        {
            // The member combo is rebuilt on every display.
            mMemberPresentationCombo.CreateValueList();

            // A text combo hidden by a derived control is not rebuilt and keeps its previous list.
            bool textVisible = IsTextPresentationVisible();
            mTextPresentationLabel.Visible = textVisible;
            mTextPresentationCombo.Visible = textVisible;
            if (textVisible)
            {
                mTextPresentationCombo.CreateValueList();
            }

            bool sortingVisible = IsSortingVisible();
            mSortingGroupBox.Visible = sortingVisible;
            mPanelSpacerSorting.Visible = sortingVisible;

            bool totalsVisible = IsTotalsVisible();
            mTotalsGroupBox.Visible = totalsVisible;
            mPanelSpacerTotals.Visible = totalsVisible;
            // The totals box can stay visible with a disabled combo when the command is missing or
            // disabled.
            mTotalsCombo.Enabled = IsTotalsEnabled();
            DisplayTotalsValue();
        }

        protected override void DisplayGeneralProperties()
        {
            // No selection and a multi-selection both blank the text and the key and differ only
            // in mIsMultiSelection. Only a single characteristic supplies its text, name and
            // custom-text flag before the base method runs.
            if (mCharacteristics.Count == 0)
            {
                mText = string.Empty;
                mKey = string.Empty;
                mIsMultiSelection = false;
                mIsCustomText = false;
            }
            else if (mCharacteristics.Count > 1)
            {
                mText = string.Empty;
                mKey = string.Empty;
                mIsMultiSelection = true;
                mIsCustomText = false;
            }
            else
            {
                mText = mCharacteristics[0].GetText();
                mKey = mCharacteristics[0].GetName();
                mIsMultiSelection = false;
                mIsCustomText = IsCustomText(mCharacteristics[0]);
            }
            base.DisplayGeneralProperties();
        }

        /// <summary>Whether the text presentation (short, medium, long text) can be chosen.</summary>
        protected virtual bool IsTextPresentationVisible()
        {
            return true;
        }

        protected virtual bool IsSortingVisible()
        {
            return true;
        }

        protected virtual bool IsTotalsVisible()
        {
            return true;
        }

        protected virtual bool IsTotalsEnabled()
        {
            // The combo is disabled when no totals command was bound or the command reports itself
            // disabled.
            return mTotalsCombo.Command != null && mTotalsCombo.Command.Enabled;
        }

        /// <summary>Shows the totals setting of the selection.</summary>
        protected virtual void DisplayTotalsValue()
        {
            mTotalsCombo.CreateValueList();
        }

        #endregion

        #region Model

        /// <summary>
        /// Adds the characteristics of the selection and registers the control as their state
        /// listener.
        /// </summary>
        protected virtual void AddCharacteristics(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null || iCommandContext.Views == null)
            {
                return;
            }
            foreach (ICoSelectable view in iCommandContext.Views)
            {
                CrQvCharacteristic characteristic = CrTypes.Instance.TryGetCrQvCharacteristic(view.ModelObject);
                // Views without a characteristic are skipped, unlike in SupportsDisplay, so the
                // list can be shorter than Views; structures are not filtered here.
                if (characteristic != null && characteristic.Characteristic != null)
                {
                    mCharacteristics.Add(characteristic);
                    // The listener goes on the inner Characteristic, and RemoveCharacteristics
                    // unregisters it from that same object.
                    characteristic.Characteristic.registerEventListener(EventTypes.STATE_CHANGED, this);
                }
            }
        }

        /// <summary>
        /// Unregisters the control from the characteristics and forgets them.
        /// </summary>
        protected virtual void RemoveCharacteristics()
        {
            foreach (CrBicsBase characteristic in mCharacteristics)
            {
                // The list holds CrBicsBase entries, so each one is cast back to reach the object
                // the listener was registered on; entries of another type are only dropped by
                // Clear.
                CrQvCharacteristic qvCharacteristic = characteristic as CrQvCharacteristic;
                if (qvCharacteristic != null && qvCharacteristic.Characteristic != null)
                {
                    qvCharacteristic.Characteristic.unregisterEventListener(EventTypes.STATE_CHANGED, this);
                }
            }
            mCharacteristics.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unregisters from the characteristics when disposed, before the base dispose
                // runs.
                RemoveCharacteristics();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Changes how the members of the selected characteristics are displayed; its values are
        /// the display modes only.
        /// </summary>
        [Serializable]
        public class CnCommandChangePresentation : CrCommandChangePresentation
        {
            public CnCommandChangePresentation(CoCommandProcessor commandProcessor) : base(commandProcessor)
            {
            }

            public CnCommandChangePresentation(CoCommandBase command) : base(command)
            {
            }

            protected override void Init()
            {
                // Uses the member-display command name and the localized "Member Display" label.
                Init(COMMAND_CHANGE_PRESENTATION, 183, CoLanguageOptions.GetLocalizedText("btn.xl.rb.dis.msrdis.lbl", "Member Display"));
            }

            protected override void FinalValueListModification()
            {
                // Keeps only the entries before the separator. With IndexOfSeparator 3 and 7
                // values, RemoveRange(3, 4) leaves values 0–2, dropping the separator and the text
                // presentations. A list of 3 or fewer values is kept whole.
                if (Values.Count > IndexOfSeparator)
                {
                    Values.RemoveRange(IndexOfSeparator, Values.Count - IndexOfSeparator);
                }
            }
        }

        /// <summary>
        /// Changes the text presentation of the selected characteristics; its values are the text
        /// presentations only.
        /// </summary>
        [Serializable]
        public class CnCommandChangeTextPresentation : CrCommandChangePresentation
        {
            public CnCommandChangeTextPresentation(CoCommandProcessor commandProcessor) : base(commandProcessor)
            {
            }

            public CnCommandChangeTextPresentation(CoCommandBase command) : base(command)
            {
            }

            protected override void Init()
            {
                Init(COMMAND_CHANGE_TEXT_PRESENTATION, 183, CoLanguageOptions.GetLocalizedText("lbl.NavPropTextPresentation", "Text Display"));
            }

            protected override void FinalValueListModification()
            {
                // Leaves only the text presentations that follow the separator.
                RemoveDisplayModes(Values, IndexOfSeparator);
            }

            protected override bool ExecuteCommand()
            {
                // The base command works on indexes into the full list, so the shown list is
                // padded and Index is shifted by IndexOfSeparator + 1. With IndexOfSeparator 3,
                // shown index 1 becomes 5, the second text presentation. The finally block
                // restores both, so the combo keeps seeing the short list.
                List<CoCommandValue> shown = Values;
                Values = WithDisplayModePlaceholders(shown, IndexOfSeparator);
                Index += IndexOfSeparator + 1;
                try
                {
                    return base.ExecuteCommand();
                }
                finally
                {
                    Index -= IndexOfSeparator + 1;
                    Values = shown;
                }
            }
        }

        /// <summary>
        /// Changes or removes the member display of the selected characteristics; its values are
        /// the display modes only.
        /// </summary>
        [Serializable]
        public class CnCommandChangeOrRemovePresentation : CrCommandChangeOrRemovePresentation
        {
            public CnCommandChangeOrRemovePresentation(CoCommandProcessor commandProcessor) : base(commandProcessor)
            {
            }

            public CnCommandChangeOrRemovePresentation(CoCommandBase command) : base(command)
            {
            }

            protected override void Init()
            {
                Init(COMMAND_CHANGE_OR_REMOVE_PRESENTATION, 183, CoLanguageOptions.GetLocalizedText("btn.xl.rb.dis.msrdis.lbl", "Member Display"));
            }

            protected override void FinalValueListModification()
            {
                if (Values.Count > IndexOfSeparator)
                {
                    Values.RemoveRange(IndexOfSeparator, Values.Count - IndexOfSeparator);
                }
                // The base modification runs on the trimmed list.
                base.FinalValueListModification();
            }
        }

        /// <summary>
        /// Changes or removes the text presentation of the selected characteristics; its values are
        /// the text presentations only.
        /// </summary>
        [Serializable]
        public class CnCommandChangeOrRemoveTextPresentation : CrCommandChangeOrRemovePresentation
        {
            public CnCommandChangeOrRemoveTextPresentation(CoCommandProcessor commandProcessor) : base(commandProcessor)
            {
            }

            public CnCommandChangeOrRemoveTextPresentation(CoCommandBase command) : base(command)
            {
            }

            protected override void Init()
            {
                Init(COMMAND_CHANGE_OR_REMOVE_TEXT_PRESENTATION, 183, CoLanguageOptions.GetLocalizedText("lbl.NavPropTextPresentation", "Text Display"));
            }

            protected override void FinalValueListModification()
            {
                // The display modes are removed before the base modification runs.
                RemoveDisplayModes(Values, IndexOfSeparator);
                base.FinalValueListModification();
            }

            protected override bool ExecuteCommand()
            {
                // Same padding and index shift as in
                // CnCommandChangeTextPresentation.ExecuteCommand, undone in the finally block.
                List<CoCommandValue> shown = Values;
                Values = WithDisplayModePlaceholders(shown, IndexOfSeparator);
                Index += IndexOfSeparator + 1;
                try
                {
                    return base.ExecuteCommand();
                }
                finally
                {
                    Index -= IndexOfSeparator + 1;
                    Values = shown;
                }
            }
        }

        /// <summary>
        /// Removes the display modes and the separator that come before the text presentations.
        /// </summary>
        private static void RemoveDisplayModes(List<CoCommandValue> values, int indexOfSeparator)
        {
            // Math.Min keeps RemoveRange inside the list. With IndexOfSeparator 3 and 7 values it
            // removes 4 and leaves the three text presentations; with only 2 values the count is 2
            // and the list ends empty.
            int count = Math.Min(indexOfSeparator + 1, values.Count);
            values.RemoveRange(0, count);
        }

        /// <summary>
        /// The full value list of the presentation command, where the text presentations follow
        /// the display modes and the separator.
        /// </summary>
        private static List<CoCommandValue> WithDisplayModePlaceholders(List<CoCommandValue> textPresentations, int indexOfSeparator)
        {
            // Adds indexOfSeparator + 1 "-" placeholders so each text presentation sits at its
            // index in the full list. A new list is returned, and textPresentations itself is not
            // changed.
            List<CoCommandValue> values = new List<CoCommandValue>();
            for (int i = 0; i <= indexOfSeparator; i++)
            {
                values.Add(new CoCommandValue("-"));
            }
            values.AddRange(textPresentations);
            return values;
        }

        #endregion

        /// <summary>
        /// Each section is a top-docked group box followed by a top-docked spacer. The label and
        /// group-box TextKey values name the localized texts, and the Text values are the texts
        /// shown by default.
        /// </summary>
        private void InitializeComponent()
        {
            mPresentationGroupBox = new CnGroupBox();
            mMemberPresentationLabel = new CnLabel();
            mMemberPresentationCombo = new CnCommandValueListComboBox();
            mTextPresentationLabel = new CnLabel();
            mTextPresentationCombo = new CnCommandValueListComboBox();
            mSortingGroupBox = new CnGroupBox();
            mSortingButton = new CnCommandButton();
            mTotalsGroupBox = new CnGroupBox();
            mTotalsCombo = new CnCommandValueListComboBox();
            mPanelSpacerPresentation = new CnPanel();
            mPanelSpacerSorting = new CnPanel();
            mPanelSpacerTotals = new CnPanel();
            mPresentationGroupBox.SuspendLayout();
            mSortingGroupBox.SuspendLayout();
            mTotalsGroupBox.SuspendLayout();
            SuspendLayout();

            mMemberPresentationLabel.AutoSize = true;
            mMemberPresentationLabel.Location = new Point(6, 22);
            mMemberPresentationLabel.Name = "mMemberPresentationLabel";
            mMemberPresentationLabel.Text = "Member Display";
            mMemberPresentationLabel.TextKey = "btn.xl.rb.dis.msrdis.lbl";

            mMemberPresentationCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mMemberPresentationCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mMemberPresentationCombo.Location = new Point(6, 38);
            mMemberPresentationCombo.Name = "mMemberPresentationCombo";
            mMemberPresentationCombo.Size = new Size(166, 21);
            mMemberPresentationCombo.TabIndex = 0;

            mTextPresentationLabel.AutoSize = true;
            mTextPresentationLabel.Location = new Point(6, 66);
            mTextPresentationLabel.Name = "mTextPresentationLabel";
            mTextPresentationLabel.Text = "Text Display";
            mTextPresentationLabel.TextKey = "lbl.NavPropTextPresentation";

            mTextPresentationCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mTextPresentationCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mTextPresentationCombo.Location = new Point(6, 82);
            mTextPresentationCombo.Name = "mTextPresentationCombo";
            mTextPresentationCombo.Size = new Size(166, 21);
            mTextPresentationCombo.TabIndex = 1;

            mPresentationGroupBox.Controls.Add(mMemberPresentationLabel);
            mPresentationGroupBox.Controls.Add(mMemberPresentationCombo);
            mPresentationGroupBox.Controls.Add(mTextPresentationLabel);
            mPresentationGroupBox.Controls.Add(mTextPresentationCombo);
            mPresentationGroupBox.Dock = DockStyle.Top;
            mPresentationGroupBox.Name = "mPresentationGroupBox";
            mPresentationGroupBox.Size = new Size(179, 112);
            mPresentationGroupBox.TabStop = false;
            mPresentationGroupBox.Text = "Display";
            mPresentationGroupBox.TextKey = "lbl.NavPropDisplay";

            mSortingButton.AutoSize = true;
            mSortingButton.Location = new Point(6, 20);
            mSortingButton.Name = "mSortingButton";
            mSortingButton.Size = new Size(144, 23);
            mSortingButton.Text = "More Sort Options...";
            mSortingButton.TextKey = "cmd.EditCharSorting";

            mSortingGroupBox.Controls.Add(mSortingButton);
            mSortingGroupBox.Dock = DockStyle.Top;
            mSortingGroupBox.Name = "mSortingGroupBox";
            mSortingGroupBox.Size = new Size(179, 52);
            mSortingGroupBox.TabStop = false;
            mSortingGroupBox.Text = "Sorting";
            mSortingGroupBox.TextKey = "lbl.NavPropSorting";

            mTotalsCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mTotalsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mTotalsCombo.Location = new Point(6, 20);
            mTotalsCombo.Name = "mTotalsCombo";
            mTotalsCombo.Size = new Size(166, 21);

            mTotalsGroupBox.Controls.Add(mTotalsCombo);
            mTotalsGroupBox.Dock = DockStyle.Top;
            mTotalsGroupBox.Name = "mTotalsGroupBox";
            mTotalsGroupBox.Size = new Size(179, 52);
            mTotalsGroupBox.TabStop = false;
            mTotalsGroupBox.Text = "Totals";
            mTotalsGroupBox.TextKey = "lbl.NavPropTotals";

            mPanelSpacerPresentation.Dock = DockStyle.Top;
            mPanelSpacerPresentation.Size = new Size(179, 5);
            mPanelSpacerSorting.Dock = DockStyle.Top;
            mPanelSpacerSorting.Size = new Size(179, 5);
            mPanelSpacerTotals.Dock = DockStyle.Top;
            mPanelSpacerTotals.Size = new Size(179, 5);

            Controls.Add(mPanelSpacerTotals);
            Controls.Add(mTotalsGroupBox);
            Controls.Add(mPanelSpacerSorting);
            Controls.Add(mSortingGroupBox);
            Controls.Add(mPanelSpacerPresentation);
            Controls.Add(mPresentationGroupBox);
            Controls.SetChildIndex(mPanelSpacerTotals, 0);
            Controls.SetChildIndex(mTotalsGroupBox, 0);
            Controls.SetChildIndex(mPanelSpacerSorting, 0);
            Controls.SetChildIndex(mSortingGroupBox, 0);
            Controls.SetChildIndex(mPanelSpacerPresentation, 0);
            Controls.SetChildIndex(mPresentationGroupBox, 0);
            Name = "CnPropertiesControlCharacteristic";
            mPresentationGroupBox.ResumeLayout(false);
            mPresentationGroupBox.PerformLayout();
            mSortingGroupBox.ResumeLayout(false);
            mSortingGroupBox.PerformLayout();
            mTotalsGroupBox.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
