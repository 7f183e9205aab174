namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    partial class EaChartPropertiesControl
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
            this.components = new System.ComponentModel.Container();
            this.mChartNameView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView();
            this.mCrossTabNameView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView();
            this.mLocationView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyViewChangeable();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mBorderPanel = new dramevel.ip.bi.pioneer.controls.exceptions.CnRoundBorderControl();
            this.mContentPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mBorderPanel.SuspendLayout();
            this.mContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mChartNameView
            // 
            this.mChartNameView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mChartNameView.HeaderTextKey = "lbl.ChartName";
            this.mChartNameView.Location = new System.Drawing.Point(3, 3);
            this.mChartNameView.Margin = new System.Windows.Forms.Padding(0);
            this.mChartNameView.Name = "mChartNameView";
            this.mChartNameView.Size = new System.Drawing.Size(186, 30);
            this.mChartNameView.TabIndex = 0;
            // 
            // mCrossTabNameView
            // 
            this.mCrossTabNameView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCrossTabNameView.HeaderTextKey = "lbl.CrossTabName";
            this.mCrossTabNameView.Location = new System.Drawing.Point(3, 42);
            this.mCrossTabNameView.Margin = new System.Windows.Forms.Padding(0);
            this.mCrossTabNameView.Name = "mCrossTabNameView";
            this.mCrossTabNameView.Size = new System.Drawing.Size(186, 30);
            this.mCrossTabNameView.TabIndex = 1;
            // 
            // mLocationView
            // 
            this.mLocationView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mLocationView.HeaderTextKey = "lbl.SheetLocation";
            this.mLocationView.Location = new System.Drawing.Point(3, 84);
            this.mLocationView.Margin = new System.Windows.Forms.Padding(0);
            this.mLocationView.Name = "mLocationView";
            this.mLocationView.Size = new System.Drawing.Size(186, 30);
            this.mLocationView.TabIndex = 3;
            // 
            // mBorderPanel
            // 
            this.mBorderPanel.BorderColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mBorderPanel.Controls.Add(this.mContentPanel);
            this.mBorderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.mBorderPanel.Name = "mBorderPanel";
            this.mBorderPanel.Padding = new System.Windows.Forms.Padding(2);
            this.mBorderPanel.RoundBorder = false;
            this.mBorderPanel.Size = new System.Drawing.Size(198, 400);
            this.mBorderPanel.TabIndex = 4;
            // 
            // mContentPanel
            // 
            this.mContentPanel.AutoScroll = true;
            this.mContentPanel.Controls.Add(this.mLocationView);
            this.mContentPanel.Controls.Add(this.mCrossTabNameView);
            this.mContentPanel.Controls.Add(this.mChartNameView);
            this.mContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mContentPanel.Location = new System.Drawing.Point(2, 2);
            this.mContentPanel.Name = "mContentPanel";
            this.mContentPanel.Padding = new System.Windows.Forms.Padding(3);
            this.mContentPanel.Size = new System.Drawing.Size(194, 396);
            this.mContentPanel.TabIndex = 5;
            // 
            // EaChartPropertiesControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mBorderPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EaChartPropertiesControl";
            this.Size = new System.Drawing.Size(198, 400);
            this.mBorderPanel.ResumeLayout(false);
            this.mContentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView mChartNameView;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView mCrossTabNameView;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyViewChangeable mLocationView;
        private System.Windows.Forms.ToolTip mToolTip;
        private dramevel.ip.bi.pioneer.controls.exceptions.CnRoundBorderControl mBorderPanel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel mContentPanel;
    }
}
