/*
 * Shows number-format properties (scaling factor and decimal places) in the navigation pane when
 * the selected item is a member of a structure characteristic. SupportsDisplay decides this from
 * the first view in the command context. Display then rebuilds the member list from every view,
 * derives text, key and selection flags from how many members were found, and hands over to the
 * base class. The two combo boxes are bound to commands taken from the command processor once the
 * command infrastructure is set up.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Navigation pane properties control for structure member
    /// </summary>
    public class CnPropertiesControlStructureMember : CnPropertiesControl
    {
        #region Fields
        /// <summary>
        /// Members found in the current command context. It is rebuilt on every Display call and
        /// read by DisplayGeneralProperties.
        /// </summary>
        private List<CrQvCharacteristicMember> mMembers;

        private IContainer components;
        private CnGroupBox mScalingGroupBox;
        private CnCommandValueListComboBox mScalingComboBox;
        private CnGroupBox mDecimalsGroupBox;
        private CnCommandValueListComboBox mDecimalsComboBox;
        private CnComboBox mGeneralFormatNegativeValuesComboBox;
        private CnLabel mGeneralFormatNegativeValuesLabel;
        private CnComboBox mGeneralFormatZerosComboBox;
        private CnLabel mGeneralFormatZerosLabel;
        private CnPanel mPanelSpacer1;
        #endregion

        #region Constructors
        /// <summary>
        /// Navigation pane properties control for structure member
        /// </summary>
        public CnPropertiesControlStructureMember()
        {
            InitializeComponent();
            mMembers = new List<CrQvCharacteristicMember>();
            mModelType = "Measures";
        }
        #endregion

        #region ICoControlProcessorClient implementation
        /// <see cref="ICoControlCommandProcessorClient.InitCommandInfrastructure"/>
        protected override void InitCommandInfrastructure()
        {
            base.InitCommandInfrastructure();

            // Without a command processor, both combo boxes keep the null Command set by
            // InitializeComponent.
            if (CommandProcessor != null)
            {
                mScalingComboBox.ControlCommandProcessor = CommandProcessor;
                // The "as" cast leaves Command null if the looked-up command is not a
                // CoCommandValueListBase.
                mScalingComboBox.Command = this.CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.excel.command.scalingFactor") as CoCommandValueListBase;

                mDecimalsComboBox.ControlCommandProcessor = CommandProcessor;
                mDecimalsComboBox.Command = this.CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.excel.command.decimalPlaces") as CoCommandValueListBase;

            }
        }        
        #endregion ICoControlProcessorClient implementation

        #region ICoControl implementation
        /// <see cref="ICoControl.SupportsDisplay"/>
        public override bool SupportsDisplay(CoCommandContext iCommandContext)
        {
            bool result = false;

            // Only the first view is checked, and every link in the chain to the characteristic is
            // null-guarded. A null context or a first view that is not a structure member yields
            // false.
            if (iCommandContext != null && iCommandContext.FirstView != null)
            {
                CrQvCharacteristicMember structuremember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);

                if (structuremember != null && structuremember.CrCharacteristic != null && structuremember.CrCharacteristic.Characteristic != null && structuremember.CrCharacteristic.Characteristic.isStructure())
                {
                    result = true;
                }
            }

            return result;
        }

        /// <see cref="ICoControl.Display"/>
        public override void Display(CoCommandContext iCommandContext)
        {
            // The list must be cleared before refilling, or members would accumulate across
            // Display calls. DisplayGeneralProperties reads the list, so it must run after
            // AddMembers.
            RemoveMembers();
            AddMembers(iCommandContext);
            DisplayGeneralProperties();

            base.Display(iCommandContext);
        }
        #endregion ICoControl implementation
            
        #region Display

        /// <summary>
        /// Displays the general properties
        /// </summary>
        protected override void DisplayGeneralProperties()
        {
            // Zero members give empty text and key and no multi-selection. Two or more, for
            // example two selected measures, give empty text and key with mIsMultiSelection true.
            // Exactly one takes its text and name.
            if (mMembers.Count == 0)
            {
                mText = string.Empty;
                mKey = string.Empty;
                mIsMultiSelection = false;
                mIsCustomText = false;
            }
            else if (mMembers.Count > 1)
            {
                mText = string.Empty;
                mKey = string.Empty;
                mIsMultiSelection = true;
                mIsCustomText = false;
            }
            else
            {
                CrQvCharacteristicMember Key = mMembers[0];

                mText = Key.GetText();
                mKey = Key.GetName();
                    
                // A non-empty alternative name replaces the member's name as the key. When
                // BicsObject is not an IQvStructureMember, TryGetAlternativeName returns null and
                // the name is kept.
                string alternativeName = TryGetAlternativeName(Key.BicsObject as IQvStructureMember);

                if(!string.IsNullOrEmpty(alternativeName))
                {
                    mKey = alternativeName;
                }
                mIsCustomText = IsCustomText(Key);
                mIsMultiSelection = false;
            }
            base.DisplayGeneralProperties();
        }

        #endregion

        #region Model
        private void AddMembers(CoCommandContext iCommandContext)
        {
            if (iCommandContext != null && iCommandContext.Views != null)
            {
                foreach (ICoSelectable View in iCommandContext.Views)
                {
                    // Views whose model object does not resolve to a characteristic member are
                    // skipped. Unlike SupportsDisplay, this loop does not check whether the
                    // characteristic is a structure.
                    CrQvCharacteristicMember Key = CrTypes.Instance.TryGetCrQvCharacteristicMember(View.ModelObject);

                    if (Key != null)
                    {
                        mMembers.Add(Key);
                    }
                }
            }
        }

        private void RemoveMembers()
        {
            mMembers.Clear();
        }

        private string TryGetAlternativeName(IQvStructureMember structureMember)
        {
            if (structureMember == null)
            {
                return null;
            }
            return structureMember.getAlternativeName();
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each of the three docked panels is moved to child index 0 in turn, leaving the decimals
        /// group first and the scaling group last. Dock Top lays them out from the highest index
        /// down, so they stack scaling (y 124, height 49), spacer (y 173, height 5), decimals (y
        /// 178).
        /// </summary>
        private void InitializeComponent()
        {
            this.mScalingGroupBox = new CnGroupBox();
            this.mScalingComboBox = new CnCommandValueListComboBox();
            this.mDecimalsGroupBox = new CnGroupBox();
            this.mDecimalsComboBox = new CnCommandValueListComboBox();
            this.mGeneralFormatZerosComboBox = new CnComboBox();
            this.mGeneralFormatZerosLabel = new CnLabel();
            this.mGeneralFormatNegativeValuesLabel = new CnLabel();
            this.mGeneralFormatNegativeValuesComboBox = new CnComboBox();
            this.mPanelSpacer1 = new CnPanel();
            this.mScalingGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.mScalingComboBox)).BeginInit();
            this.mDecimalsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.mDecimalsComboBox)).BeginInit();
            ((ISupportInitialize)(this.mGeneralFormatZerosComboBox)).BeginInit();
            ((ISupportInitialize)(this.mGeneralFormatNegativeValuesComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mScalingGroupBox
            // 
            this.mScalingGroupBox.Controls.Add(this.mScalingComboBox);
            this.mScalingGroupBox.Dock = DockStyle.Top;
            this.mScalingGroupBox.Location = new System.Drawing.Point(3, 124);
            this.mScalingGroupBox.Name = "mScalingGroupBox";
            this.mScalingGroupBox.Size = new System.Drawing.Size(251, 49);
            this.mScalingGroupBox.TabIndex = 3;
            this.mScalingGroupBox.TabStop = false;
            this.mScalingGroupBox.Text = "Scaling Factor";
            this.mScalingGroupBox.TextKey = "lbl.dlg.NumFt.ScalingFac";
            // 
            // mScalingComboBox
            // 
            this.mScalingComboBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.mScalingComboBox.Command = null;
            this.mScalingComboBox.CommandChangedFlags = CoeCommandChangedFlags.Enabled | CoeCommandChangedFlags.Values;
            this.mScalingComboBox.ControlCommandProcessor = null;
            this.mScalingComboBox.DisableCommand = false;
            this.mScalingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mScalingComboBox.Location = new System.Drawing.Point(6, 19);
            this.mScalingComboBox.Name = "mScalingComboBox";
            this.mScalingComboBox.PreventCommandExecution = false;
            this.mScalingComboBox.Size = new System.Drawing.Size(238, 21);
            this.mScalingComboBox.TabIndex = 0;
            this.mScalingComboBox.TraceSerializingForSelectedItemsOnly = false;
            this.mScalingComboBox.UseWaitCursorEnum = CoUseWaitCursorEnum.Yes;
            // 
            // mDecimalsGroupBox
            // 
            this.mDecimalsGroupBox.Controls.Add(this.mDecimalsComboBox);
            this.mDecimalsGroupBox.Dock = DockStyle.Top;
            this.mDecimalsGroupBox.Location = new System.Drawing.Point(3, 178);
            this.mDecimalsGroupBox.Name = "mDecimalsGroupBox";
            this.mDecimalsGroupBox.Size = new System.Drawing.Size(251, 52);
            this.mDecimalsGroupBox.TabIndex = 5;
            this.mDecimalsGroupBox.TabStop = false;
            this.mDecimalsGroupBox.Text = "Decimal Places";
            this.mDecimalsGroupBox.TextKey = "cmb.dlg.NumFt.decpls.txt";
            // 
            // mDecimalsComboBox
            // 
            this.mDecimalsComboBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.mDecimalsComboBox.Command = null;
            this.mDecimalsComboBox.CommandChangedFlags = CoeCommandChangedFlags.Enabled | CoeCommandChangedFlags.Values;
            this.mDecimalsComboBox.ControlCommandProcessor = null;
            this.mDecimalsComboBox.DisableCommand = false;
            this.mDecimalsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mDecimalsComboBox.Location = new System.Drawing.Point(6, 19);
            this.mDecimalsComboBox.Name = "mDecimalsComboBox";
            this.mDecimalsComboBox.PreventCommandExecution = false;
            this.mDecimalsComboBox.Size = new System.Drawing.Size(238, 21);
            this.mDecimalsComboBox.TabIndex = 0;
            this.mDecimalsComboBox.TraceSerializingForSelectedItemsOnly = false;
            this.mDecimalsComboBox.UseWaitCursorEnum = CoUseWaitCursorEnum.Yes;
            // 
            // mGeneralFormatZerosComboBox
            // 
            this.mGeneralFormatZerosComboBox.ControlCommandProcessor = null;
            this.mGeneralFormatZerosComboBox.DisableCommand = false;
            this.mGeneralFormatZerosComboBox.Location = new System.Drawing.Point(0, 0);
            this.mGeneralFormatZerosComboBox.Name = "mGeneralFormatZerosComboBox";
            this.mGeneralFormatZerosComboBox.Size = new System.Drawing.Size(121, 21);
            this.mGeneralFormatZerosComboBox.TabIndex = 0;
            this.mGeneralFormatZerosComboBox.TraceSerializingForSelectedItemsOnly = false;
            // 
            // mGeneralFormatZerosLabel
            // 
            this.mGeneralFormatZerosLabel.AutoSize = true;
            this.mGeneralFormatZerosLabel.ImageListKey = "";
            this.mGeneralFormatZerosLabel.Location = new System.Drawing.Point(6, 88);
            this.mGeneralFormatZerosLabel.Name = "mGeneralFormatZerosLabel";
            this.mGeneralFormatZerosLabel.Size = new System.Drawing.Size(85, 13);
            this.mGeneralFormatZerosLabel.TabIndex = 5;
            this.mGeneralFormatZerosLabel.TextKey = "";
            // 
            // mGeneralFormatNegativeValuesLabel
            // 
            this.mGeneralFormatNegativeValuesLabel.AutoSize = true;
            this.mGeneralFormatNegativeValuesLabel.ImageListKey = "";
            this.mGeneralFormatNegativeValuesLabel.Location = new System.Drawing.Point(6, 30);
            this.mGeneralFormatNegativeValuesLabel.Name = "mGeneralFormatNegativeValuesLabel";
            this.mGeneralFormatNegativeValuesLabel.Size = new System.Drawing.Size(134, 13);
            this.mGeneralFormatNegativeValuesLabel.TabIndex = 4;
            this.mGeneralFormatNegativeValuesLabel.TextKey = "";
            // 
            // mGeneralFormatNegativeValuesComboBox
            // 
            this.mGeneralFormatNegativeValuesComboBox.ControlCommandProcessor = null;
            this.mGeneralFormatNegativeValuesComboBox.DisableCommand = false;
            this.mGeneralFormatNegativeValuesComboBox.Location = new System.Drawing.Point(6, 48);
            this.mGeneralFormatNegativeValuesComboBox.Name = "mGeneralFormatNegativeValuesComboBox";
            this.mGeneralFormatNegativeValuesComboBox.Size = new System.Drawing.Size(121, 21);
            this.mGeneralFormatNegativeValuesComboBox.TabIndex = 3;
            this.mGeneralFormatNegativeValuesComboBox.TraceSerializingForSelectedItemsOnly = false;
            // 
            // mPanelSpacer1
            // 
            this.mPanelSpacer1.Dock = DockStyle.Top;
            this.mPanelSpacer1.Location = new System.Drawing.Point(3, 173);
            this.mPanelSpacer1.Name = "mPanelSpacer1";
            this.mPanelSpacer1.Size = new System.Drawing.Size(251, 5);
            this.mPanelSpacer1.TabIndex = 4;
            // 
            // CnPropertiesControlStructureMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mDecimalsGroupBox);
            this.Controls.Add(this.mPanelSpacer1);
            this.Controls.Add(this.mScalingGroupBox);
            this.Name = "CnPropertiesControlStructureMember";
            this.Size = new System.Drawing.Size(257, 235);
            this.Controls.SetChildIndex(this.mScalingGroupBox, 0);
            this.Controls.SetChildIndex(this.mPanelSpacer1, 0);
            this.Controls.SetChildIndex(this.mDecimalsGroupBox, 0);
            this.mScalingGroupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.mScalingComboBox)).EndInit();
            this.mDecimalsGroupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.mDecimalsComboBox)).EndInit();
            ((ISupportInitialize)(this.mGeneralFormatZerosComboBox)).EndInit();
            ((ISupportInitialize)(this.mGeneralFormatNegativeValuesComboBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
