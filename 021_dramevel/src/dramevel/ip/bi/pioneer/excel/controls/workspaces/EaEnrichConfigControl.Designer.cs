using System.ComponentModel;

namespace dramevel.ip.bi.pioneer.excel.controls.workspaces
{
    partial class EaEnrichConfigControl
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        private void InitializeComponent()
        {
            var gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            var gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            var gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            var gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.sgrdColConfig = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.mPanelLocalProviders = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mProviderSelectionControl = new dramevel.ip.bi.pioneer.excel.controls.workspaces.EaProviderSelectionControl();
            this.mProvidersSeparatorLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnSeparatorLabel();
            this.mPanelSpacerProviders = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mPanelMessage = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mTxtMessage = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.sgrdColConfig)).BeginInit();
            this.mPanelLocalProviders.SuspendLayout();
            this.mPanelMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridBaseStyle1
            // 
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            // 
            // gridBaseStyle2
            // 
            gridBaseStyle2.Name = "Column Header";
            gridBaseStyle2.StyleInfo.BaseStyle = "Header";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            // 
            // gridBaseStyle3
            // 
            gridBaseStyle3.Name = "Standard";
            gridBaseStyle3.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            // 
            // gridBaseStyle4
            // 
            gridBaseStyle4.Name = "Header";
            gridBaseStyle4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.CellType = "Header";
            gridBaseStyle4.StyleInfo.Font.Bold = true;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.sgrdColConfig.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.sgrdColConfig.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.sgrdColConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sgrdColConfig.GridLineColor = System.Drawing.SystemColors.GrayText;
            this.sgrdColConfig.Location = new System.Drawing.Point(0, 342);
            this.sgrdColConfig.Name = "sgrdColConfig";
            this.sgrdColConfig.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.sgrdColConfig.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeStoredCols;
            this.sgrdColConfig.Size = new System.Drawing.Size(471, 230);
            this.sgrdColConfig.SmartSizeBox = false;
            this.sgrdColConfig.TabIndex = 24;
            this.sgrdColConfig.Text = "ColumnConfigGrid";
            this.sgrdColConfig.ThemesEnabled = true;
            this.sgrdColConfig.UseRightToLeftCompatibleTextBox = true;
            this.sgrdColConfig.Resize += new System.EventHandler(this.sgrdColConfig_Resize);
            // 
            // mPanelLocalProviders
            // 
            this.mPanelLocalProviders.Controls.Add(this.mProviderSelectionControl);
            this.mPanelLocalProviders.Controls.Add(this.mProvidersSeparatorLabel);
            this.mPanelLocalProviders.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelLocalProviders.Location = new System.Drawing.Point(0, 0);
            this.mPanelLocalProviders.Name = "mPanelLocalProviders";
            this.mPanelLocalProviders.Size = new System.Drawing.Size(471, 332);
            this.mPanelLocalProviders.TabIndex = 23;
            // 
            // mProviderSelectionControl
            // 
            this.mProviderSelectionControl.ControlCommandProcessor = null;
            this.mProviderSelectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mProviderSelectionControl.Location = new System.Drawing.Point(0, 13);
            this.mProviderSelectionControl.Name = "mProviderSelectionControl";
            this.mProviderSelectionControl.Size = new System.Drawing.Size(471, 319);
            this.mProviderSelectionControl.TabIndex = 18;
            // 
            // mProvidersSeparatorLabel
            // 
            this.mProvidersSeparatorLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mProvidersSeparatorLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mProvidersSeparatorLabel.Gap = 5;
            this.mProvidersSeparatorLabel.ImageListKey = "";
            this.mProvidersSeparatorLabel.Location = new System.Drawing.Point(0, 0);
            this.mProvidersSeparatorLabel.Name = "mProvidersSeparatorLabel";
            this.mProvidersSeparatorLabel.Size = new System.Drawing.Size(471, 13);
            this.mProvidersSeparatorLabel.TabIndex = 22;
            this.mProvidersSeparatorLabel.Text = "Select Local Provider";
            this.mProvidersSeparatorLabel.TextKey = "lbl.wsp.prov.select";
            // 
            // mPanelSpacerProviders
            // 
            this.mPanelSpacerProviders.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelSpacerProviders.Location = new System.Drawing.Point(0, 332);
            this.mPanelSpacerProviders.Name = "mPanelSpacerProviders";
            this.mPanelSpacerProviders.Size = new System.Drawing.Size(471, 10);
            this.mPanelSpacerProviders.TabIndex = 21;
            // 
            // mPanelMessage
            // 
            this.mPanelMessage.Controls.Add(this.mTxtMessage);
            this.mPanelMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mPanelMessage.Location = new System.Drawing.Point(0, 550);
            this.mPanelMessage.Name = "mPanelMessage";
            this.mPanelMessage.Size = new System.Drawing.Size(471, 22);
            this.mPanelMessage.TabIndex = 25;
            // 
            // mTxtMessage
            // 
            this.mTxtMessage.BorderColor = System.Drawing.Color.Empty;
            this.mTxtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTxtMessage.Location = new System.Drawing.Point(0, 0);
            this.mTxtMessage.Name = "mTxtMessage";
            this.mTxtMessage.ReadOnly = true;
            this.mTxtMessage.Size = new System.Drawing.Size(471, 20);
            this.mTxtMessage.TabIndex = 0;
            this.mTxtMessage.TextKey = "";
            // 
            // EaEnrichConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPanelMessage);
            this.Controls.Add(this.sgrdColConfig);
            this.Controls.Add(this.mPanelSpacerProviders);
            this.Controls.Add(this.mPanelLocalProviders);
            this.Name = "EaEnrichConfigControl";
            this.Size = new System.Drawing.Size(471, 572);
            ((System.ComponentModel.ISupportInitialize)(this.sgrdColConfig)).EndInit();
            this.mPanelLocalProviders.ResumeLayout(false);
            this.mPanelMessage.ResumeLayout(false);
            this.mPanelMessage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Syncfusion.Windows.Forms.Grid.GridControl sgrdColConfig;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel              mPanelLocalProviders;
        private EaProviderSelectionControl mProviderSelectionControl;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnSeparatorLabel     mProvidersSeparatorLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel              mPanelSpacerProviders;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel              mPanelMessage;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox            mTxtMessage;
    }
}
