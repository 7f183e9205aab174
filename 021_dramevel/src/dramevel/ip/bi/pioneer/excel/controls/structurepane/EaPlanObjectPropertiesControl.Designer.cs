namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
	public partial class EaPlanObjectPropertiesControl
	{   
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            RemoveEventHandlers();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle6 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle7 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle8 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.cnTabAdvFilter = new dramevel.ip.bi.pioneer.controls.UIFramework.CnWorksheetTabControlAdv();
            this.tabPlanVariables = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.sgrdPlanVariables = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tabALVLFilter = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.sgrdALVLDims = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.pnlFilter = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.cbtDeleteFilterAssignment = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.csbFilter = new dramevel.ip.bi.pioneer.controls.CommonControls.CnSplitButton();
            this.ctbFilter = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandTextBox();
            this.lblFilter = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.cnPnlDelta = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.cnLblAggregationLevel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.cnBtnDeleteALVLAssignment = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.cnBtnF4ChangedData = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.cnTxtbALVLName = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            this.chkDeltaHandling = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            this.prpPlanObjectAlias = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyViewChangeable();
            this.prpPlanObjectTechName = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView();
            this.prpPlanObjectName = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.cnTabAdvFilter)).BeginInit();
            this.cnTabAdvFilter.SuspendLayout();
            this.tabPlanVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sgrdPlanVariables)).BeginInit();
            this.tabALVLFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sgrdALVLDims)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.cnPnlDelta.SuspendLayout();
            this.SuspendLayout();
            // 
            // cnTabAdvFilter
            // 
            this.cnTabAdvFilter.BackColor = System.Drawing.SystemColors.Control;
            this.cnTabAdvFilter.ControlCommandProcessor = null;
            this.cnTabAdvFilter.Controls.Add(this.tabPlanVariables);
            this.cnTabAdvFilter.Controls.Add(this.tabALVLFilter);
            this.cnTabAdvFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cnTabAdvFilter.ItemSize = new System.Drawing.Size(95, 21);
            this.cnTabAdvFilter.Location = new System.Drawing.Point(0, 177);
            this.cnTabAdvFilter.Name = "cnTabAdvFilter";
            this.cnTabAdvFilter.Office2007ColorScheme = ((Syncfusion.Windows.Forms.Office2007Theme)(((((((((Syncfusion.Windows.Forms.Office2007Theme.Blue | Syncfusion.Windows.Forms.Office2007Theme.Silver) 
            | Syncfusion.Windows.Forms.Office2007Theme.Black) 
            | Syncfusion.Windows.Forms.Office2007Theme.Scenic) 
            | Syncfusion.Windows.Forms.Office2007Theme.SteelBlue) 
            | Syncfusion.Windows.Forms.Office2007Theme.Olive) 
            | Syncfusion.Windows.Forms.Office2007Theme.Teal) 
            | Syncfusion.Windows.Forms.Office2007Theme.Orange) 
            | Syncfusion.Windows.Forms.Office2007Theme.Custom)));
            this.cnTabAdvFilter.Size = new System.Drawing.Size(292, 567);
            this.cnTabAdvFilter.TabIndex = 7;
            this.cnTabAdvFilter.TabPanelBackColor = System.Drawing.Color.Transparent;
            this.cnTabAdvFilter.TabStyle = typeof(dramevel.ip.bi.pioneer.controls.UIFramework.CnOffice2007TabRendererTransparentBackground);
            this.cnTabAdvFilter.ThemesEnabled = true;
            // 
            // tabPlanVariables
            // 
            this.tabPlanVariables.Controls.Add(this.sgrdPlanVariables);
            this.tabPlanVariables.Image = null;
            this.tabPlanVariables.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPlanVariables.Location = new System.Drawing.Point(3, 29);
            this.tabPlanVariables.Name = "tabPlanVariables";
            this.tabPlanVariables.Size = new System.Drawing.Size(285, 534);
            this.tabPlanVariables.TabIndex = 1;
            this.tabPlanVariables.Text = "Plan Variables";
            this.tabPlanVariables.ThemesEnabled = true;
            // 
            // sgrdPlanVariables
            // 
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle2.Name = "Column Header";
            gridBaseStyle2.StyleInfo.BaseStyle = "Header";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.Name = "Standard";
            gridBaseStyle3.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle4.Name = "Header";
            gridBaseStyle4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.CellType = "Header";
            gridBaseStyle4.StyleInfo.Font.Bold = true;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.sgrdPlanVariables.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.sgrdPlanVariables.ColCount = 3;
            this.sgrdPlanVariables.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.sgrdPlanVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sgrdPlanVariables.Location = new System.Drawing.Point(0, 0);
            this.sgrdPlanVariables.Name = "sgrdPlanVariables";
            this.sgrdPlanVariables.Properties.RowHeaders = false;
            this.sgrdPlanVariables.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.sgrdPlanVariables.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.None;
            this.sgrdPlanVariables.Size = new System.Drawing.Size(285, 534);
            this.sgrdPlanVariables.SmartSizeBox = false;
            this.sgrdPlanVariables.TabIndex = 7;
            this.sgrdPlanVariables.Text = "Plan Variables";
            this.sgrdPlanVariables.ThemesEnabled = true;
            this.sgrdPlanVariables.UseRightToLeftCompatibleTextBox = true;
            // 
            // tabALVLFilter
            // 
            this.tabALVLFilter.BackColor = System.Drawing.SystemColors.Window;
            this.tabALVLFilter.Controls.Add(this.sgrdALVLDims);
            this.tabALVLFilter.Controls.Add(this.pnlFilter);
            this.tabALVLFilter.Image = null;
            this.tabALVLFilter.ImageSize = new System.Drawing.Size(16, 16);
            this.tabALVLFilter.Location = new System.Drawing.Point(3, 29);
            this.tabALVLFilter.Name = "tabALVLFilter";
            this.tabALVLFilter.Size = new System.Drawing.Size(285, 534);
            this.tabALVLFilter.TabIndex = 2;
            this.tabALVLFilter.Text = "Filter";
            this.tabALVLFilter.ThemesEnabled = true;
            // 
            // sgrdALVLDims
            // 
            gridBaseStyle5.Name = "Row Header";
            gridBaseStyle5.StyleInfo.BaseStyle = "Header";
            gridBaseStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle6.Name = "Column Header";
            gridBaseStyle6.StyleInfo.BaseStyle = "Header";
            gridBaseStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle7.Name = "Standard";
            gridBaseStyle7.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle7.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle8.Name = "Header";
            gridBaseStyle8.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.CellType = "Header";
            gridBaseStyle8.StyleInfo.Font.Bold = true;
            gridBaseStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle8.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.sgrdALVLDims.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle5,
            gridBaseStyle6,
            gridBaseStyle7,
            gridBaseStyle8});
            this.sgrdALVLDims.ColCount = 3;
            this.sgrdALVLDims.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.sgrdALVLDims.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sgrdALVLDims.Location = new System.Drawing.Point(0, 52);
            this.sgrdALVLDims.Name = "sgrdALVLDims";
            this.sgrdALVLDims.Properties.RowHeaders = false;
            this.sgrdALVLDims.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.sgrdALVLDims.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeHidden;
            this.sgrdALVLDims.Size = new System.Drawing.Size(285, 482);
            this.sgrdALVLDims.SmartSizeBox = false;
            this.sgrdALVLDims.TabIndex = 11;
            this.sgrdALVLDims.Text = "ALVL Dims";
            this.sgrdALVLDims.ThemesEnabled = true;
            this.sgrdALVLDims.UseRightToLeftCompatibleTextBox = true;
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilter.Controls.Add(this.cbtDeleteFilterAssignment);
            this.pnlFilter.Controls.Add(this.csbFilter);
            this.pnlFilter.Controls.Add(this.ctbFilter);
            this.pnlFilter.Controls.Add(this.lblFilter);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(285, 52);
            this.pnlFilter.TabIndex = 8;
            // 
            // cbtDeleteFilterAssignment
            // 
            this.cbtDeleteFilterAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbtDeleteFilterAssignment.BorderColor = System.Drawing.Color.Empty;
            this.cbtDeleteFilterAssignment.ImageListKey = "General_Del_red";
            this.cbtDeleteFilterAssignment.Location = new System.Drawing.Point(256, 20);
            this.cbtDeleteFilterAssignment.Name = "cbtDeleteFilterAssignment";
            this.cbtDeleteFilterAssignment.Size = new System.Drawing.Size(23, 23);
            this.cbtDeleteFilterAssignment.TabIndex = 11;
            this.cbtDeleteFilterAssignment.TextKey = "";
            this.cbtDeleteFilterAssignment.UseVisualStyleBackColor = true;
            this.cbtDeleteFilterAssignment.Click += new System.EventHandler(this.Eh_DeleteFilterAssignmentClicked);
            // 
            // csbFilter
            // 
            this.csbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.csbFilter.AutoSize = true;
            this.csbFilter.ControlCommandProcessor = null;
            this.csbFilter.ImageListKey = "StructurePane_AddLink";
            this.csbFilter.Location = new System.Drawing.Point(206, 20);
            this.csbFilter.Name = "csbFilter";
            this.csbFilter.Size = new System.Drawing.Size(47, 23);
            this.csbFilter.TabIndex = 10;
            this.csbFilter.TextKey = "";
            this.csbFilter.UseVisualStyleBackColor = true;
            // 
            // ctbFilter
            // 
            this.ctbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctbFilter.BorderColor = System.Drawing.Color.Empty;
            this.ctbFilter.ControlCommandProcessor = null;
            this.ctbFilter.Enabled = false;
            this.ctbFilter.Location = new System.Drawing.Point(2, 22);
            this.ctbFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 123);
            this.ctbFilter.Name = "ctbFilter";
            this.ctbFilter.Property = null;
            this.ctbFilter.Size = new System.Drawing.Size(199, 20);
            this.ctbFilter.TabIndex = 9;
            this.ctbFilter.TextKey = "";
            this.ctbFilter.WordWrap = false;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblFilter.ImageListKey = "";
            this.lblFilter.Location = new System.Drawing.Point(0, 5);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(35, 13);
            this.lblFilter.Text = "Filter";
            this.lblFilter.TextKey = "";
            // 
            // cnPnlDelta
            // 
            this.cnPnlDelta.Controls.Add(this.cnLblAggregationLevel);
            this.cnPnlDelta.Controls.Add(this.cnBtnDeleteALVLAssignment);
            this.cnPnlDelta.Controls.Add(this.cnBtnF4ChangedData);
            this.cnPnlDelta.Controls.Add(this.cnTxtbALVLName);
            this.cnPnlDelta.Controls.Add(this.chkDeltaHandling);
            this.cnPnlDelta.Dock = System.Windows.Forms.DockStyle.Top;
            this.cnPnlDelta.Location = new System.Drawing.Point(0, 120);
            this.cnPnlDelta.Name = "cnPnlDelta";
            this.cnPnlDelta.Size = new System.Drawing.Size(292, 57);
            this.cnPnlDelta.TabIndex = 3;
            // 
            // cnLblAggregationLevel
            // 
            this.cnLblAggregationLevel.AutoSize = true;
            this.cnLblAggregationLevel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cnLblAggregationLevel.ImageListKey = "";
            this.cnLblAggregationLevel.Location = new System.Drawing.Point(34, 27);
            this.cnLblAggregationLevel.Name = "cnLblAggregationLevel";
            this.cnLblAggregationLevel.Size = new System.Drawing.Size(93, 13);
            this.cnLblAggregationLevel.Text = "Aggregation Level";
            this.cnLblAggregationLevel.TextKey = "lbl.xl.plan.alvl";
            // 
            // cnBtnDeleteALVLAssignment
            // 
            this.cnBtnDeleteALVLAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cnBtnDeleteALVLAssignment.BorderColor = System.Drawing.Color.Empty;
            this.cnBtnDeleteALVLAssignment.ImageListKey = "General_Del_red";
            this.cnBtnDeleteALVLAssignment.Location = new System.Drawing.Point(266, 22);
            this.cnBtnDeleteALVLAssignment.Name = "cnBtnDeleteALVLAssignment";
            this.cnBtnDeleteALVLAssignment.Size = new System.Drawing.Size(24, 24);
            this.cnBtnDeleteALVLAssignment.TabIndex = 6;
            this.cnBtnDeleteALVLAssignment.TextKey = "";
            this.cnBtnDeleteALVLAssignment.UseVisualStyleBackColor = true;
            // 
            // cnBtnF4ChangedData
            // 
            this.cnBtnF4ChangedData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cnBtnF4ChangedData.BorderColor = System.Drawing.Color.Empty;
            this.cnBtnF4ChangedData.ImageListKey = "StructurePane_AddView";
            this.cnBtnF4ChangedData.Location = new System.Drawing.Point(239, 22);
            this.cnBtnF4ChangedData.Name = "cnBtnF4ChangedData";
            this.cnBtnF4ChangedData.Size = new System.Drawing.Size(24, 24);
            this.cnBtnF4ChangedData.TabIndex = 5;
            this.cnBtnF4ChangedData.TextKey = "";
            this.cnBtnF4ChangedData.UseVisualStyleBackColor = true;
            // 
            // cnTxtbALVLName
            // 
            this.cnTxtbALVLName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cnTxtbALVLName.BorderColor = System.Drawing.Color.Empty;
            this.cnTxtbALVLName.Enabled = false;
            this.cnTxtbALVLName.Location = new System.Drawing.Point(145, 24);
            this.cnTxtbALVLName.Name = "cnTxtbALVLName";
            this.cnTxtbALVLName.Size = new System.Drawing.Size(88, 20);
            this.cnTxtbALVLName.TabIndex = 4;
            this.cnTxtbALVLName.TextKey = "";
            // 
            // chkDeltaHandling
            // 
            this.chkDeltaHandling.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkDeltaHandling.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chkDeltaHandling.Location = new System.Drawing.Point(0, 2);
            this.chkDeltaHandling.Margin = new System.Windows.Forms.Padding(0);
            this.chkDeltaHandling.Name = "chkDeltaHandling";
            this.chkDeltaHandling.Size = new System.Drawing.Size(259, 20);
            this.chkDeltaHandling.TabIndex = 3;
            this.chkDeltaHandling.Text = "Process Changed Data";
            this.chkDeltaHandling.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkDeltaHandling.TextKey = "lbl.xl.plan.changeddata";
            this.chkDeltaHandling.UseVisualStyleBackColor = true;
            this.chkDeltaHandling.CheckStateChanged += new System.EventHandler(this.EhChangedData_CheckedChanged);
            // 
            // prpPlanObjectAlias
            // 
            this.prpPlanObjectAlias.Dock = System.Windows.Forms.DockStyle.Top;
            this.prpPlanObjectAlias.HeaderTextKey = "";
            this.prpPlanObjectAlias.Location = new System.Drawing.Point(0, 80);
            this.prpPlanObjectAlias.Margin = new System.Windows.Forms.Padding(0);
            this.prpPlanObjectAlias.Name = "prpPlanObjectAlias";
            this.prpPlanObjectAlias.Size = new System.Drawing.Size(292, 40);
            this.prpPlanObjectAlias.TabIndex = 2;
            // 
            // prpPlanObjectTechName
            // 
            this.prpPlanObjectTechName.Dock = System.Windows.Forms.DockStyle.Top;
            this.prpPlanObjectTechName.HeaderTextKey = "";
            this.prpPlanObjectTechName.Location = new System.Drawing.Point(0, 40);
            this.prpPlanObjectTechName.Margin = new System.Windows.Forms.Padding(0);
            this.prpPlanObjectTechName.Name = "prpPlanObjectTechName";
            this.prpPlanObjectTechName.Size = new System.Drawing.Size(292, 40);
            this.prpPlanObjectTechName.TabIndex = 1;
            // 
            // prpPlanObjectName
            // 
            this.prpPlanObjectName.Dock = System.Windows.Forms.DockStyle.Top;
            this.prpPlanObjectName.HeaderTextKey = "";
            this.prpPlanObjectName.Location = new System.Drawing.Point(0, 0);
            this.prpPlanObjectName.Margin = new System.Windows.Forms.Padding(0);
            this.prpPlanObjectName.Name = "prpPlanObjectName";
            this.prpPlanObjectName.Size = new System.Drawing.Size(292, 40);
            this.prpPlanObjectName.TabIndex = 0;
            // 
            // EaPlanObjectPropertiesControl
            // 
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cnTabAdvFilter);
            this.Controls.Add(this.cnPnlDelta);
            this.Controls.Add(this.prpPlanObjectAlias);
            this.Controls.Add(this.prpPlanObjectTechName);
            this.Controls.Add(this.prpPlanObjectName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EaPlanObjectPropertiesControl";
            this.Size = new System.Drawing.Size(292, 744);
            this.Resize += new System.EventHandler(this.EaPlanObjectPropertiesControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.cnTabAdvFilter)).EndInit();
            this.cnTabAdvFilter.ResumeLayout(false);
            this.tabPlanVariables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sgrdPlanVariables)).EndInit();
            this.tabALVLFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sgrdALVLDims)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.cnPnlDelta.ResumeLayout(false);
            this.cnPnlDelta.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion

		private dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView prpPlanObjectName;
		private dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView prpPlanObjectTechName;
		private dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyViewChangeable prpPlanObjectAlias;
        private dramevel.ip.bi.pioneer.controls.UIFramework.CnWorksheetTabControlAdv cnTabAdvFilter;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPlanVariables;
        private Syncfusion.Windows.Forms.Grid.GridControl sgrdPlanVariables;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabALVLFilter;
        private Syncfusion.Windows.Forms.Grid.GridControl sgrdALVLDims;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel pnlFilter;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnSplitButton csbFilter;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandTextBox ctbFilter;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel lblFilter;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton cbtDeleteFilterAssignment;
		private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel cnPnlDelta;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox chkDeltaHandling;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton cnBtnF4ChangedData;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox cnTxtbALVLName;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton cnBtnDeleteALVLAssignment;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel cnLblAggregationLevel;
        private System.Windows.Forms.ToolTip mToolTip;
    }
}
