using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.controls.CommonControls;

namespace dramevel.ip.bi.pioneer.controls.formula
{
    partial class CnFormulaAggregationControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLabelAggregationMode = new CnLabel();
            this.mComboAggregationMode = new CnCommandComboBox();
            this.mLabelCharacteristic = new CnLabel();
            this.mComboCharacteristic = new CnCommandComboBox();
            this.mPanelAggregation = new CnPanel();
            this.mPanelError = new CnPanel();
            this.mTextBoxError = new CnRichTextBox();
            this.mPanelSpacer = new CnPanel();
            ((System.ComponentModel.ISupportInitialize)(this.mComboAggregationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboCharacteristic)).BeginInit();
            this.mPanelAggregation.SuspendLayout();
            this.mPanelError.SuspendLayout();
            this.SuspendLayout();
            // 
            // mLabelAggregationMode
            // 
            this.mLabelAggregationMode.AutoSize = true;
            this.mLabelAggregationMode.ImageListKey = "";
            this.mLabelAggregationMode.Location = new System.Drawing.Point(3, 9);
            this.mLabelAggregationMode.Name = "mLabelAggregationMode";
            this.mLabelAggregationMode.Size = new System.Drawing.Size(67, 13);
            this.mLabelAggregationMode.TabIndex = 0;
            this.mLabelAggregationMode.Text = "Aggregation:";
            this.mLabelAggregationMode.TextKey = "lbl.ExcAggregation.Mode";
            // 
            // mComboAggregationMode
            // 
            this.mComboAggregationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboAggregationMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mComboAggregationMode.ControlCommandProcessor = null;
            this.mComboAggregationMode.DisableCommand = false;
            this.mComboAggregationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboAggregationMode.Location = new System.Drawing.Point(6, 25);
            this.mComboAggregationMode.MaxDropDownItems = 20;
            this.mComboAggregationMode.Name = "mComboAggregationMode";
            this.mComboAggregationMode.Property = null;
            this.mComboAggregationMode.Size = new System.Drawing.Size(348, 21);
            this.mComboAggregationMode.TabIndex = 1;
            this.mComboAggregationMode.TraceSerializingForSelectedItemsOnly = false;
            this.mComboAggregationMode.UseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
            this.mComboAggregationMode.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // mLabelCharacteristic
            // 
            this.mLabelCharacteristic.AutoSize = true;
            this.mLabelCharacteristic.ImageListKey = "";
            this.mLabelCharacteristic.Location = new System.Drawing.Point(3, 58);
            this.mLabelCharacteristic.Name = "mLabelCharacteristic";
            this.mLabelCharacteristic.Size = new System.Drawing.Size(112, 13);
            this.mLabelCharacteristic.TabIndex = 2;
            this.mLabelCharacteristic.Text = "Reference Dimension:";
            this.mLabelCharacteristic.TextKey = "lbl.ExcAggregation.RefChar";
            // 
            // mComboCharacteristic
            // 
            this.mComboCharacteristic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboCharacteristic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mComboCharacteristic.ControlCommandProcessor = null;
            this.mComboCharacteristic.DisableCommand = false;
            this.mComboCharacteristic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboCharacteristic.Location = new System.Drawing.Point(6, 74);
            this.mComboCharacteristic.MaxDropDownItems = 100;
            this.mComboCharacteristic.Name = "mComboCharacteristic";
            this.mComboCharacteristic.Property = null;
            this.mComboCharacteristic.Size = new System.Drawing.Size(348, 21);
            this.mComboCharacteristic.TabIndex = 3;
            this.mComboCharacteristic.TraceSerializingForSelectedItemsOnly = false;
            this.mComboCharacteristic.UseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
            this.mComboCharacteristic.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // mPanelAggregation
            // 
            this.mPanelAggregation.Controls.Add(this.mComboCharacteristic);
            this.mPanelAggregation.Controls.Add(this.mLabelCharacteristic);
            this.mPanelAggregation.Controls.Add(this.mComboAggregationMode);
            this.mPanelAggregation.Controls.Add(this.mLabelAggregationMode);
            this.mPanelAggregation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelAggregation.Location = new System.Drawing.Point(0, 0);
            this.mPanelAggregation.Name = "mPanelAggregation";
            this.mPanelAggregation.Size = new System.Drawing.Size(360, 423);
            this.mPanelAggregation.TabIndex = 4;
            // 
            // mPanelError
            // 
            this.mPanelError.Controls.Add(this.mTextBoxError);
            this.mPanelError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mPanelError.Location = new System.Drawing.Point(0, 361);
            this.mPanelError.Name = "mPanelError";
            this.mPanelError.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.mPanelError.Size = new System.Drawing.Size(360, 62);
            this.mPanelError.TabIndex = 5;
            // 
            // mTextBoxError
            // 
            this.mTextBoxError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mTextBoxError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTextBoxError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mTextBoxError.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mTextBoxError.Location = new System.Drawing.Point(6, 0);
            this.mTextBoxError.Name = "mTextBoxError";
            this.mTextBoxError.ReadOnly = true;
            this.mTextBoxError.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.mTextBoxError.Size = new System.Drawing.Size(348, 56);
            this.mTextBoxError.TabIndex = 3;
            this.mTextBoxError.Text = "";
            this.mTextBoxError.TextKey = "";
            // 
            // mPanelSpacer
            // 
            this.mPanelSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mPanelSpacer.Location = new System.Drawing.Point(0, 339);
            this.mPanelSpacer.Name = "mPanelSpacer";
            this.mPanelSpacer.Size = new System.Drawing.Size(360, 22);
            this.mPanelSpacer.TabIndex = 6;
            // 
            // CnFormulaAggregationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPanelSpacer);
            this.Controls.Add(this.mPanelError);
            this.Controls.Add(this.mPanelAggregation);
            this.Name = "CnFormulaAggregationControl";
            this.Size = new System.Drawing.Size(360, 423);
            ((System.ComponentModel.ISupportInitialize)(this.mComboAggregationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboCharacteristic)).EndInit();
            this.mPanelAggregation.ResumeLayout(false);
            this.mPanelAggregation.PerformLayout();
            this.mPanelError.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CnLabel mLabelAggregationMode;
        private CnCommandComboBox mComboAggregationMode;
        private CnLabel mLabelCharacteristic;
        private CnCommandComboBox mComboCharacteristic;
        private CnPanel mPanelAggregation;
        private CnPanel mPanelError;
        private CnRichTextBox mTextBoxError;
        private CnPanel mPanelSpacer;
    }
}
