using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.CommonControls;

namespace dramevel.ip.bi.pioneer.excel.controls.workspaces
{
    partial class EaCompositeProviderConfigControl
    {
        #region Private Attributes
        
        private IContainer components = null;
        private CnGroupBox mGrpCompositeProvider;
        private CnLabel mLblTechnicalNameProv;
        private CnCommandTextBox mTxtTechnicalNameProv;
        private CnLabel lblDescriptionProv;
        private CnCommandTextBox mTxtDescriptionProv;
        private CnLabel mLblQueryTxt;
        private CnGroupBox mGrpCompositeQuery;
        private CnLabel lblDescriptionQry;
        private CnCommandTextBox mTxtDescriptionQry;
        private CnLabel mLblTechnicalNameQry;
        private CnCommandTextBox mTxtTechnicalNameQry;
        private CnLabel cnLblPrefix;
        #endregion
        private CnLabel cnLabelPrefixQuery;
        
        /// <summary>
        /// Clean up any resources used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Generated Code
         
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mGrpCompositeProvider = new CnGroupBox();
            this.cnLblPrefix = new CnLabel();
            this.lblDescriptionProv = new CnLabel();
            this.mTxtDescriptionProv = new CnCommandTextBox();
            this.mLblTechnicalNameProv = new CnLabel();
            this.mTxtTechnicalNameProv = new CnCommandTextBox();
            this.mLblQueryTxt = new CnLabel();
            this.mGrpCompositeQuery = new CnGroupBox();
            this.cnLabelPrefixQuery = new CnLabel();
            this.lblDescriptionQry = new CnLabel();
            this.mTxtDescriptionQry = new CnCommandTextBox();
            this.mLblTechnicalNameQry = new CnLabel();
            this.mTxtTechnicalNameQry = new CnCommandTextBox();
            this.mGrpCompositeProvider.SuspendLayout();
            this.mGrpCompositeQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // mGrpCompositeProvider
            // 
            this.mGrpCompositeProvider.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mGrpCompositeProvider.Controls.Add(this.cnLblPrefix);
            this.mGrpCompositeProvider.Controls.Add(this.lblDescriptionProv);
            this.mGrpCompositeProvider.Controls.Add(this.mTxtDescriptionProv);
            this.mGrpCompositeProvider.Controls.Add(this.mLblTechnicalNameProv);
            this.mGrpCompositeProvider.Controls.Add(this.mTxtTechnicalNameProv);
            this.mGrpCompositeProvider.Location = new Point(12, 48);
            this.mGrpCompositeProvider.Name = "mGrpCompositeProvider";
            this.mGrpCompositeProvider.Size = new Size(429, 89);
            this.mGrpCompositeProvider.TabIndex = 1;
            this.mGrpCompositeProvider.TabStop = false;
            this.mGrpCompositeProvider.Text = "Provider Details";
            this.mGrpCompositeProvider.TextKey = "lbl.wsp.comp.grpbox";
            // 
            // cnLblPrefix
            // 
            this.cnLblPrefix.AutoEllipsis = true;
            this.cnLblPrefix.ImageListKey = "";
            this.cnLblPrefix.Location = new System.Drawing.Point(106, 56);
            this.cnLblPrefix.Name = "cnLblPrefix";
            this.cnLblPrefix.Size = new System.Drawing.Size(46, 13);
            this.cnLblPrefix.TabIndex = 22;
            this.cnLblPrefix.Text = "@3PRE";
            this.cnLblPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cnLblPrefix.TextKey = "";
            // 
            // lblDescriptionProv
            // 
            this.lblDescriptionProv.AutoSize = true;
            this.lblDescriptionProv.ImageListKey = "";
            this.lblDescriptionProv.Location = new Point(18, 29);
            this.lblDescriptionProv.Name = "lblDescriptionProv";
            this.lblDescriptionProv.Size = new Size(63, 13);
            this.lblDescriptionProv.TabIndex = 6;
            this.lblDescriptionProv.Text = "Description:";
            this.lblDescriptionProv.TextKey = "lbl.wsp.comp.lbldescr";
            // 
            // mTxtDescriptionProv
            // 
            this.mTxtDescriptionProv.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mTxtDescriptionProv.BorderColor = System.Drawing.Color.Empty;
            this.mTxtDescriptionProv.ControlCommandProcessor = null;
            this.mTxtDescriptionProv.Location = new Point(108, 26);
            this.mTxtDescriptionProv.Name = "mTxtDescriptionProv";
            this.mTxtDescriptionProv.Property = null;
            this.mTxtDescriptionProv.Size = new Size(287, 20);
            this.mTxtDescriptionProv.TabIndex = 1;
            this.mTxtDescriptionProv.TextKey = "";
            // 
            // mLblTechnicalNameProv
            // 
            this.mLblTechnicalNameProv.AutoSize = true;
            this.mLblTechnicalNameProv.ImageListKey = "";
            this.mLblTechnicalNameProv.Location = new Point(18, 56);
            this.mLblTechnicalNameProv.Name = "mLblTechnicalNameProv";
            this.mLblTechnicalNameProv.Size = new Size(88, 13);
            this.mLblTechnicalNameProv.TabIndex = 4;
            this.mLblTechnicalNameProv.Text = "Technical Name:";
            this.mLblTechnicalNameProv.TextKey = "lbl.wsp.comp.lbltechn";
            // 
            // mTxtTechnicalNameProv
            // 
            this.mTxtTechnicalNameProv.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mTxtTechnicalNameProv.BorderColor = System.Drawing.Color.Empty;
            this.mTxtTechnicalNameProv.CharacterCasing = CharacterCasing.Upper;
            this.mTxtTechnicalNameProv.ControlCommandProcessor = null;
            this.mTxtTechnicalNameProv.Location = new System.Drawing.Point(153, 53);
            this.mTxtTechnicalNameProv.Name = "mTxtTechnicalNameProv";
            this.mTxtTechnicalNameProv.Property = null;
            this.mTxtTechnicalNameProv.Size = new Size(242, 20);
            this.mTxtTechnicalNameProv.TabIndex = 2;
            this.mTxtTechnicalNameProv.TextKey = "";
            // 
            // mLblQueryTxt
            // 
            this.mLblQueryTxt.AutoSize = true;
            this.mLblQueryTxt.ImageListKey = "";
            this.mLblQueryTxt.Location = new Point(10, 19);
            this.mLblQueryTxt.Name = "mLblQueryTxt";
            this.mLblQueryTxt.Size = new Size(138, 13);
            this.mLblQueryTxt.TabIndex = 3;
            this.mLblQueryTxt.Text = "New Objects base on query";
            this.mLblQueryTxt.TextKey = "lbl.wsp.comp.lblqry";
            // 
            // mGrpCompositeQuery
            // 
            this.mGrpCompositeQuery.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mGrpCompositeQuery.Controls.Add(this.cnLabelPrefixQuery);
            this.mGrpCompositeQuery.Controls.Add(this.lblDescriptionQry);
            this.mGrpCompositeQuery.Controls.Add(this.mTxtDescriptionQry);
            this.mGrpCompositeQuery.Controls.Add(this.mLblTechnicalNameQry);
            this.mGrpCompositeQuery.Controls.Add(this.mTxtTechnicalNameQry);
            this.mGrpCompositeQuery.Location = new Point(13, 146);
            this.mGrpCompositeQuery.Name = "mGrpCompositeQuery";
            this.mGrpCompositeQuery.Size = new Size(429, 89);
            this.mGrpCompositeQuery.TabIndex = 4;
            this.mGrpCompositeQuery.TabStop = false;
            this.mGrpCompositeQuery.Text = "Data Source Details";
            this.mGrpCompositeQuery.TextKey = "lbl.wsp.qry.grpbox";
            // 
            // cnLabelPrefixQuery
            // 
            this.cnLabelPrefixQuery.AutoEllipsis = true;
            this.cnLabelPrefixQuery.ImageListKey = "";
            this.cnLabelPrefixQuery.Location = new System.Drawing.Point(104, 56);
            this.cnLabelPrefixQuery.Name = "cnLabelPrefixQuery";
            this.cnLabelPrefixQuery.Size = new System.Drawing.Size(46, 13);
            this.cnLabelPrefixQuery.TabIndex = 23;
            this.cnLabelPrefixQuery.Text = "$PRE";
            this.cnLabelPrefixQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cnLabelPrefixQuery.TextKey = "";
            // 
            // lblDescriptionQry
            // 
            this.lblDescriptionQry.AutoSize = true;
            this.lblDescriptionQry.ImageListKey = "";
            this.lblDescriptionQry.Location = new Point(18, 29);
            this.lblDescriptionQry.Name = "lblDescriptionQry";
            this.lblDescriptionQry.Size = new Size(63, 13);
            this.lblDescriptionQry.TabIndex = 6;
            this.lblDescriptionQry.Text = "Description:";
            this.lblDescriptionQry.TextKey = "lbl.wsp.qry.lbldescr";
            // 
            // mTxtDescriptionQry
            // 
            this.mTxtDescriptionQry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mTxtDescriptionQry.BorderColor = System.Drawing.Color.Empty;
            this.mTxtDescriptionQry.ControlCommandProcessor = null;
            this.mTxtDescriptionQry.Location = new Point(107, 26);
            this.mTxtDescriptionQry.Name = "mTxtDescriptionQry";
            this.mTxtDescriptionQry.Property = null;
            this.mTxtDescriptionQry.Size = new Size(287, 20);
            this.mTxtDescriptionQry.TabIndex = 3;
            this.mTxtDescriptionQry.TextKey = "";
            // 
            // mLblTechnicalNameQry
            // 
            this.mLblTechnicalNameQry.AutoSize = true;
            this.mLblTechnicalNameQry.ImageListKey = "";
            this.mLblTechnicalNameQry.Location = new Point(18, 56);
            this.mLblTechnicalNameQry.Name = "mLblTechnicalNameQry";
            this.mLblTechnicalNameQry.Size = new Size(88, 13);
            this.mLblTechnicalNameQry.TabIndex = 4;
            this.mLblTechnicalNameQry.Text = "Technical Name:";
            this.mLblTechnicalNameQry.TextKey = "lbl.wsp.qry.lbltechn";
            // 
            // mTxtTechnicalNameQry
            // 
            this.mTxtTechnicalNameQry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mTxtTechnicalNameQry.BorderColor = System.Drawing.Color.Empty;
            this.mTxtTechnicalNameQry.CharacterCasing = CharacterCasing.Upper;
            this.mTxtTechnicalNameQry.ControlCommandProcessor = null;
            this.mTxtTechnicalNameQry.Location = new System.Drawing.Point(152, 53);
            this.mTxtTechnicalNameQry.Name = "mTxtTechnicalNameQry";
            this.mTxtTechnicalNameQry.Property = null;
            this.mTxtTechnicalNameQry.Size = new Size(243, 20);
            this.mTxtTechnicalNameQry.TabIndex = 4;
            this.mTxtTechnicalNameQry.TextKey = "";
            // 
            // EaCompositeProviderConfigControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mGrpCompositeQuery);
            this.Controls.Add(this.mLblQueryTxt);
            this.Controls.Add(this.mGrpCompositeProvider);
            this.Name = "EaCompositeProviderConfigControl";
            this.Size = new Size(459, 309);
            this.mGrpCompositeProvider.ResumeLayout(false);
            this.mGrpCompositeProvider.PerformLayout();
            this.mGrpCompositeQuery.ResumeLayout(false);
            this.mGrpCompositeQuery.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
