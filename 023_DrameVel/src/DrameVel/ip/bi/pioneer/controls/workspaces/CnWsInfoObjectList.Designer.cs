namespace dramevel.ip.bi.pioneer.controls.workspaces
{
    partial class CnWsInfoObjectList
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cnLVInfoObjects = new dramevel.ip.bi.pioneer.controls.CommonControls.CnListView();
            this.cnBtnCancel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.cnBtnOK = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.SuspendLayout();
            // 
            // cnLVInfoObjects
            // 
            this.cnLVInfoObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cnLVInfoObjects.ControlCommandProcessor = null;
            this.cnLVInfoObjects.Location = new System.Drawing.Point(4, 4);
            this.cnLVInfoObjects.Name = "cnLVInfoObjects";
            this.cnLVInfoObjects.Size = new System.Drawing.Size(389, 331);
            this.cnLVInfoObjects.TabIndex = 0;
            this.cnLVInfoObjects.UseCompatibleStateImageBehavior = false;
            // 
            // cnBtnCancel
            // 
            this.cnBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cnBtnCancel.BorderColor = System.Drawing.Color.Empty;
            this.cnBtnCancel.ImageListKey = "";
            this.cnBtnCancel.Location = new System.Drawing.Point(318, 341);
            this.cnBtnCancel.Name = "cnBtnCancel";
            this.cnBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.cnBtnCancel.TabIndex = 1;
            this.cnBtnCancel.Text = "Cancel";
            this.cnBtnCancel.TextKey = "btn.Cancel";
            this.cnBtnCancel.UseVisualStyleBackColor = true;
            this.cnBtnCancel.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // cnBtnOK
            // 
            this.cnBtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cnBtnOK.BorderColor = System.Drawing.Color.Empty;
            this.cnBtnOK.ImageListKey = "";
            this.cnBtnOK.Location = new System.Drawing.Point(237, 341);
            this.cnBtnOK.Name = "cnBtnOK";
            this.cnBtnOK.Size = new System.Drawing.Size(75, 23);
            this.cnBtnOK.TabIndex = 2;
            this.cnBtnOK.Text = "OK";
            this.cnBtnOK.TextKey = "btn.OK";
            this.cnBtnOK.UseVisualStyleBackColor = true;
            this.cnBtnOK.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CnWsInfoObjectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 368);
            this.Controls.Add(this.cnBtnOK);
            this.Controls.Add(this.cnBtnCancel);
            this.Controls.Add(this.cnLVInfoObjects);
            this.Name = "CnWsInfoObjectList";
            this.Text = "CnWsInfoObjectList";
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        private CommonControls.CnListView cnLVInfoObjects;
        private CommonControls.CnButton cnBtnCancel;
        private CommonControls.CnButton cnBtnOK;
    }
}
