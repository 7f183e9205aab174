/*
 * Shows properties for a single selected formula member of a structure and adds a Calculation
 * group whose button is wired to the formula-edit command. SupportsDisplay decides whether the
 * control applies by walking from the first view's model object down to the member and its
 * characteristic. InitCommandInfrastructure attaches the command once a command processor exists,
 * so InitializeComponent must already have created the button.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Represents the control to display information about a formula.
    /// </summary>
    public class CnPropertiesControlFormula : CnPropertiesControlStructureMember
    {
        private CnPanel mPanelSpacerFormulaEditor;
        private CnGroupBox mFormulaEditorGroupBox;
        private CnCommandButton mFormulaEditorButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="CnPropertiesControlFormula"/> class.
        /// </summary>
        public CnPropertiesControlFormula()
            : base()
        {
            InitializeComponent();
            mModelType = "Formula";
        }

        /// <summary>
        /// Inits all the command references and bindings, and calls listener in the inherited classes.
        /// To connect the UI element with the commands, the ConnectionService class is used.
        /// </summary>
        protected override void InitCommandInfrastructure()
        {
            base.InitCommandInfrastructure();

            //This can be null if bind is called too early because the command processor is not ready yet. (e.g. first flex result area)
            if (CommandProcessor != null)
            {
                // Until this runs, the button keeps the null command and disabled state set in
                // InitializeComponent.
                mFormulaEditorButton.Command = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.FormulaEdit");
            }
        }

        public override bool SupportsDisplay(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
            {
                return false;
            }

            // Only the first view is inspected, so any further selected views do not affect the
            // result.
            if (iCommandContext.FirstView == null)
            {
                return false;
            }

            CrQvCharacteristicMember crQvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
            if (crQvCharacteristicMember == null)
            {
                return false;
            }

            if (crQvCharacteristicMember.CrCharacteristic == null)
            {
                return false;
            }

            if (crQvCharacteristicMember.CrCharacteristic.Characteristic == null)
            {
                return false;
            }

            // A formula member is rejected unless its characteristic is a structure.
            if (!crQvCharacteristicMember.CrCharacteristic.Characteristic.isStructure())
            {
                return false;
            }

            if (!(crQvCharacteristicMember.CharacteristicMember is bics.dataaccess.consumer.queryview.formula.IQvFormula))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SetChildIndex moves the spacer and then the group box to index 0. With top docking, the
        /// spacer therefore sits above the group box and both sit below the inherited controls,
        /// matching the Y positions 226 and 231.
        /// </summary>
        private void InitializeComponent()
        {
            this.mPanelSpacerFormulaEditor = new CnPanel();
            this.mFormulaEditorGroupBox = new CnGroupBox();
            this.mFormulaEditorButton = new CnCommandButton();
            this.mFormulaEditorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mPanelSpacerFormulaEditor
            // 
            this.mPanelSpacerFormulaEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelSpacerFormulaEditor.Location = new System.Drawing.Point(3, 226);
            this.mPanelSpacerFormulaEditor.Name = "mPanelSpacerFormulaEditor";
            this.mPanelSpacerFormulaEditor.Size = new System.Drawing.Size(346, 5);
            this.mPanelSpacerFormulaEditor.TabIndex = 11;
            // 
            // mFormulaEditorGroupBox
            // 
            this.mFormulaEditorGroupBox.Controls.Add(this.mFormulaEditorButton);
            this.mFormulaEditorGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mFormulaEditorGroupBox.Location = new System.Drawing.Point(3, 231);
            this.mFormulaEditorGroupBox.Name = "mFormulaEditorGroupBox";
            this.mFormulaEditorGroupBox.Size = new System.Drawing.Size(346, 72);
            this.mFormulaEditorGroupBox.TabIndex = 12;
            this.mFormulaEditorGroupBox.TabStop = false;
            this.mFormulaEditorGroupBox.Text = "Calculation";
            this.mFormulaEditorGroupBox.TextKey = "lbl.Calculation";
            // 
            // mFormulaEditorButton
            // 
            this.mFormulaEditorButton.AutoSize = true;
            this.mFormulaEditorButton.BorderColor = System.Drawing.Color.Empty;
            this.mFormulaEditorButton.Command = null;
            this.mFormulaEditorButton.CommandChangedFlags = ((dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags)((((dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags.Values | dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags.Visible)
                        | dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags.Enabled)
                        | dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags.Text)));
            this.mFormulaEditorButton.Enabled = false;
            this.mFormulaEditorButton.ImageListKey = "";
            this.mFormulaEditorButton.Location = new System.Drawing.Point(9, 28);
            this.mFormulaEditorButton.Name = "mFormulaEditorButton";
            this.mFormulaEditorButton.Size = new System.Drawing.Size(99, 23);
            this.mFormulaEditorButton.TabIndex = 0;
            this.mFormulaEditorButton.Text = "Edit Calculation...";
            this.mFormulaEditorButton.TextKey = "btn.EditCalculation";
            this.mFormulaEditorButton.ToggleState = false;
            this.mFormulaEditorButton.UseVisualStyleBackColor = true;
            this.mFormulaEditorButton.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.WhenCallback0;
            // 
            // CnPropertiesControlFormula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.Controls.Add(this.mFormulaEditorGroupBox);
            this.Controls.Add(this.mPanelSpacerFormulaEditor);
            this.Name = "CnPropertiesControlFormula";
            this.Size = new System.Drawing.Size(352, 462);
            this.Controls.SetChildIndex(this.mPanelSpacerFormulaEditor, 0);
            this.Controls.SetChildIndex(this.mFormulaEditorGroupBox, 0);
            this.mFormulaEditorGroupBox.ResumeLayout(false);
            this.mFormulaEditorGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
