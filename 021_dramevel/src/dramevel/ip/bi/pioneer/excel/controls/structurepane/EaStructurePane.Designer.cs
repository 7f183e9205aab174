using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.exceptions;


namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    partial class EaStructurePane
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this._treeByDp = new EaStructureTreeDpControl();
            this._headerPanel = new CnPanel();
            this._iconLabel = new CnLabel();
            this._textLabel = new CnLabel();
            this._propertiesContentPanel = new CnPanel();
            this._roundBorderControl = new CnRoundBorderControl();
            this._rbtBySheet = new CnRadioButton();
            this._rbtByDp = new CnRadioButton();
            this._panelRadioButtons = new CnPanel();
            this._contextMenuStrip = new CnContextMenu();
            ((System.ComponentModel.ISupportInitialize)(this._mainSplitContainer)).BeginInit();
            this._mainSplitContainer.Panel1.SuspendLayout();
            this._mainSplitContainer.Panel2.SuspendLayout();
            this._mainSplitContainer.SuspendLayout();
            this._headerPanel.SuspendLayout();
            this._panelRadioButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainSplitContainer
            // 
            this._mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainSplitContainer.Location = new System.Drawing.Point(0, 41);
            this._mainSplitContainer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._mainSplitContainer.Name = "_mainSplitContainer";
            this._mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _mainSplitContainer.Panel1
            // 
            this._mainSplitContainer.Panel1.Controls.Add(this._treeByDp);
            // 
            // _mainSplitContainer.Panel2
            // 
            this._mainSplitContainer.Panel2.Controls.Add(this._roundBorderControl);
            this._mainSplitContainer.Panel2.Controls.Add(this._headerPanel);
            this._mainSplitContainer.Size = new System.Drawing.Size(392, 699);
            this._mainSplitContainer.SplitterDistance = 347;
            this._mainSplitContainer.TabIndex = 5;
            this._mainSplitContainer.TabStop = false;
            // 
            // _treeByDp
            // 
            this._treeByDp.AutoScroll = true;
            this._treeByDp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._treeByDp.BicsFactory = null;
            this._treeByDp.CommandProcessor = null;
            this._treeByDp.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeByDp.HeaderBackColor = System.Drawing.Color.Transparent;
            this._treeByDp.HeaderText = "Header";
            this._treeByDp.HighlightText = "";
            this._treeByDp.HighlightTextAutoExpand = false;
            this._treeByDp.IconHeaderLeftVisible = false;
            this._treeByDp.ID = null;
            this._treeByDp.KeyTextDisplay = CoeKeyTextDisplay.Default;
            this._treeByDp.LimitValuesFetched = 5;
            this._treeByDp.LoadOnDemand = false;
            this._treeByDp.Location = new System.Drawing.Point(0, 0);
            this._treeByDp.MaQueryView = null;
            this._treeByDp.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._treeByDp.ModelWbApp = null;
            this._treeByDp.Name = "_treeByDp";
            this._treeByDp.RedrawNecessary = false;
            this._treeByDp.ShowBySheet = false;
            this._treeByDp.Size = new System.Drawing.Size(392, 347);
            this._treeByDp.TabIndex = 2;
            this._treeByDp.TextHeaderVisible = false;
            this._treeByDp.ValuesFetchedLimited = false;
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this._iconLabel);
            this._headerPanel.Controls.Add(this._textLabel);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Location = new System.Drawing.Point(0, 0);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(392, 26);
            this._headerPanel.TabIndex = 2;
            // 
            // _iconLabel
            // 
            this._iconLabel.AutoSize = true;
            this._iconLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this._iconLabel.ImageListKey = "NavigationPane_Properties";
            this._iconLabel.Location = new System.Drawing.Point(4, 5);
            this._iconLabel.Name = "_iconLabel";
            this._iconLabel.Size = new System.Drawing.Size(19, 13);
            this._iconLabel.TabIndex = 0;
            this._iconLabel.Text = "    ";
            this._iconLabel.TextKey = "";
            // 
            // _textLabel
            // 
            this._textLabel.AutoSize = true;
            this._textLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this._textLabel.ImageListKey = "";
            this._textLabel.Location = new System.Drawing.Point(24, 5);
            this._textLabel.Name = "_textLabel";
            this._textLabel.Size = new System.Drawing.Size(54, 13);
            this._textLabel.TabIndex = 1;
            this._textLabel.Text = "Properties";
            this._textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._textLabel.TextKey = "lbl.PropHeader";
            // 
            // _propertiesContentPanel
            // 
            this._propertiesContentPanel.AutoScroll = true;
            this._propertiesContentPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._propertiesContentPanel.BackColor = System.Drawing.Color.Transparent;
            this._propertiesContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._propertiesContentPanel.Location = new System.Drawing.Point(0, 0);
            this._propertiesContentPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._propertiesContentPanel.Name = "_propertiesContentPanel";
            this._propertiesContentPanel.Size = new System.Drawing.Size(392, 322);
            this._propertiesContentPanel.TabIndex = 5;
            // 
            // _roundBorderControl
            // 
            this._roundBorderControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._roundBorderControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._roundBorderControl.BorderColor = System.Drawing.Color.Transparent;
            this._roundBorderControl.Controls.Add(this._propertiesContentPanel);
            this._roundBorderControl.Location = new System.Drawing.Point(0, 26);
            this._roundBorderControl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._roundBorderControl.Name = "_roundBorderControl";
            this._roundBorderControl.RoundBorder = false;
            this._roundBorderControl.Size = new System.Drawing.Size(392, 322);
            this._roundBorderControl.TabIndex = 4;
            // 
            // _rbtBySheet
            // 
            this._rbtBySheet.AutoSize = true;
            this._rbtBySheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbtBySheet.ForeColor = System.Drawing.SystemColors.WindowText;
            this._rbtBySheet.Location = new System.Drawing.Point(151, 12);
            this._rbtBySheet.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._rbtBySheet.Name = "_rbtBySheet";
            this._rbtBySheet.Size = new System.Drawing.Size(68, 17);
            this._rbtBySheet.TabIndex = 1;
            this._rbtBySheet.TabStop = true;
            this._rbtBySheet.Text = "By Sheet";
            this._rbtBySheet.TextKey = "rbt.StructBySheet";
            this._rbtBySheet.UseVisualStyleBackColor = true;
            this._rbtBySheet.CheckedChanged += new System.EventHandler(this.EhRbtBoth_CheckedChanged);
            // 
            // _rbtByDp
            // 
            this._rbtByDp.AutoSize = true;
            this._rbtByDp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbtByDp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._rbtByDp.Location = new System.Drawing.Point(8, 12);
            this._rbtByDp.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._rbtByDp.Name = "_rbtByDp";
            this._rbtByDp.Size = new System.Drawing.Size(100, 17);
            this._rbtByDp.TabIndex = 0;
            this._rbtByDp.TabStop = true;
            this._rbtByDp.Text = "By Data Source";
            this._rbtByDp.TextKey = "rbt.StructByDataSource";
            this._rbtByDp.UseVisualStyleBackColor = true;
            this._rbtByDp.CheckedChanged += new System.EventHandler(this.EhRbtBoth_CheckedChanged);
            // 
            // _panelRadioButtons
            // 
            this._panelRadioButtons.Controls.Add(this._rbtByDp);
            this._panelRadioButtons.Controls.Add(this._rbtBySheet);
            this._panelRadioButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelRadioButtons.Location = new System.Drawing.Point(0, 0);
            this._panelRadioButtons.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._panelRadioButtons.Name = "_panelRadioButtons";
            this._panelRadioButtons.Size = new System.Drawing.Size(392, 41);
            this._panelRadioButtons.TabIndex = 4;
            // 
            // EaStructurePane
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._mainSplitContainer);
            this.Controls.Add(this._panelRadioButtons);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "EaStructurePane";
            this.Size = new System.Drawing.Size(392, 740);
            this.Load += new System.EventHandler(this.CnStructurePane_Load);
            this._mainSplitContainer.Panel1.ResumeLayout(false);
            this._mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._mainSplitContainer)).EndInit();
            this._mainSplitContainer.ResumeLayout(false);
            this._roundBorderControl.ResumeLayout(false);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            this._panelRadioButtons.ResumeLayout(false);
            this._panelRadioButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private EaStructureTreeDpControl _treeByDp;
        private CnRadioButton _rbtBySheet;
        private CnRadioButton _rbtByDp;
        private CnPanel _panelRadioButtons;
        private CnLabel _textLabel;
        private CnLabel _iconLabel;
        private CnPanel _headerPanel;
        private System.Windows.Forms.SplitContainer _mainSplitContainer;
        private CnRoundBorderControl _roundBorderControl;
        private CnPanel _propertiesContentPanel;
        private CnContextMenu _contextMenuStrip;
    }

}
