using dramevel.ip.bi.pioneer.controls.CommonControls;

namespace dramevel.ip.bi.pioneer.powerpoint.controls
{
  partial class PaSlidePickerControl
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.mLocationLabel = new CnLabel();
      this.mCnNumericUpDownSlideIndex = new CnNumericUpDown();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.mOkButton = new CnButton();
      this.mCancelButton = new CnButton();
      ((System.ComponentModel.ISupportInitialize)(this.mCnNumericUpDownSlideIndex)).BeginInit();
      this.tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // mLocationLabel
      // 
      this.mLocationLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.mLocationLabel.AutoSize = true;
      this.mLocationLabel.ImageListKey = "";
      this.mLocationLabel.Location = new System.Drawing.Point(3, 7);
      this.mLocationLabel.Name = "mLocationLabel";
      this.mLocationLabel.Size = new System.Drawing.Size(33, 13);
      this.mLocationLabel.TabIndex = 12;
      this.mLocationLabel.Text = "Slide:";
      this.mLocationLabel.TextKey = "lbl.SlideLocation";
      // 
      // mCnNumericUpDownSlideIndex
      // 
      this.mCnNumericUpDownSlideIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.mCnNumericUpDownSlideIndex.Location = new System.Drawing.Point(42, 3);
      this.mCnNumericUpDownSlideIndex.Name = "mCnNumericUpDownSlideIndex";
      this.mCnNumericUpDownSlideIndex.Size = new System.Drawing.Size(60, 20);
      this.mCnNumericUpDownSlideIndex.TabIndex = 13;
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel.ColumnCount = 2;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel.Controls.Add(this.mCnNumericUpDownSlideIndex, 1, 0);
      this.tableLayoutPanel.Controls.Add(this.mLocationLabel, 0, 0);
      this.tableLayoutPanel.Location = new System.Drawing.Point(2, 4);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 1;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel.Size = new System.Drawing.Size(227, 27);
      this.tableLayoutPanel.TabIndex = 14;
      // 
      // mOkButton
      // 
      this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.mOkButton.ImageListKey = "";
      this.mOkButton.Location = new System.Drawing.Point(73, 42);
      this.mOkButton.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
      this.mOkButton.Name = "mOkButton";
      this.mOkButton.Size = new System.Drawing.Size(75, 23);
      this.mOkButton.TabIndex = 15;
      this.mOkButton.Text = "OK";
      this.mOkButton.TextKey = "btn.Ok";
      this.mOkButton.UseVisualStyleBackColor = true;
      this.mOkButton.Click += new System.EventHandler(this.OkButton_Click);
      // 
      // mCancelButton
      // 
      this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.mCancelButton.ImageListKey = "";
      this.mCancelButton.Location = new System.Drawing.Point(154, 42);
      this.mCancelButton.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
      this.mCancelButton.Name = "mCancelButton";
      this.mCancelButton.Size = new System.Drawing.Size(75, 23);
      this.mCancelButton.TabIndex = 16;
      this.mCancelButton.Text = "Cancel";
      this.mCancelButton.TextKey = "btn.Cancel";
      this.mCancelButton.UseVisualStyleBackColor = true;
      this.mCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
      // 
      // PaSlidePickerControl
      // 
      this.AcceptButton = this.mOkButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.mCancelButton;
      this.ClientSize = new System.Drawing.Size(233, 69);
      this.Controls.Add(this.mOkButton);
      this.Controls.Add(this.mCancelButton);
      this.Controls.Add(this.tableLayoutPanel);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PaSlidePickerControl";
      this.Text = "Change a Property";
      this.TextKey = "tit.PropertyChangeForm";
      this.Load += new System.EventHandler(this.CnPropertyChangeControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.mCnNumericUpDownSlideIndex)).EndInit();
      this.tableLayoutPanel.ResumeLayout(false);
      this.tableLayoutPanel.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private CnLabel mLocationLabel;
    private CnNumericUpDown mCnNumericUpDownSlideIndex;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private CnButton mOkButton;
    private CnButton mCancelButton;
  }
}
