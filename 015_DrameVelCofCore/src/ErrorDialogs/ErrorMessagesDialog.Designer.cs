namespace DrameVel.Cof.Core.ErrorDialogs
{
    using System;

    partial class ErrorMessagesDialog
    {
        #region Konstruktoren

        /// <summary>
        /// Erforderliche Designervariable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Konstruktoren

        #region Methoden

        /// <summary>
        /// Die zu verwendende Ressource bereinigen
        /// </summary>
        /// <param name="disposing">TRUE bei Verwaltung, FALSE bei Nicht-Verwaltung der Ressourcen</param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.mErrorsListViewTitle = new System.Windows.Forms.Label();
            this.mErrorsListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.mDetailsListBoxTitle = new System.Windows.Forms.Label();
            this.mOkButton = new System.Windows.Forms.Button();
            this.mDetailsTextBox = new System.Windows.Forms.RichTextBox();
            this.mLogFileButton = new System.Windows.Forms.Button();
            this.mRestartButton = new System.Windows.Forms.Button();
            this.mSplitterMessagesDetails = new System.Windows.Forms.SplitContainer();
            this.mPanelButtons = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.mSplitterMessagesDetails)).BeginInit();
            this.mSplitterMessagesDetails.Panel1.SuspendLayout();
            this.mSplitterMessagesDetails.Panel2.SuspendLayout();
            this.mSplitterMessagesDetails.SuspendLayout();
            this.mPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // mErrorsListViewTitle
            // 
            this.mErrorsListViewTitle.AutoSize = true;
            this.mErrorsListViewTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.mErrorsListViewTitle.Location = new System.Drawing.Point(10, 10);
            this.mErrorsListViewTitle.Name = "mErrorsListViewTitle";
            this.mErrorsListViewTitle.Size = new System.Drawing.Size(53, 13);
            this.mErrorsListViewTitle.TabIndex = 0;
            this.mErrorsListViewTitle.Text = "Message:";
            // 
            // mErrorsListView
            // 
            this.mErrorsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.mErrorsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mErrorsListView.FullRowSelect = true;
            this.mErrorsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.mErrorsListView.Location = new System.Drawing.Point(10, 23);
            this.mErrorsListView.MultiSelect = false;
            this.mErrorsListView.Name = "mErrorsListView";
            this.mErrorsListView.ShowItemToolTips = true;
            this.mErrorsListView.Size = new System.Drawing.Size(431, 166);
            this.mErrorsListView.TabIndex = 2;
            this.mErrorsListView.UseCompatibleStateImageBehavior = false;
            this.mErrorsListView.View = System.Windows.Forms.View.Details;
            // 
            // mDetailsListBoxTitle
            // 
            this.mDetailsListBoxTitle.AutoSize = true;
            this.mDetailsListBoxTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.mDetailsListBoxTitle.Location = new System.Drawing.Point(10, 10);
            this.mDetailsListBoxTitle.Name = "mDetailsListBoxTitle";
            this.mDetailsListBoxTitle.Size = new System.Drawing.Size(42, 13);
            this.mDetailsListBoxTitle.TabIndex = 2;
            this.mDetailsListBoxTitle.Text = "Details:";
            // 
            // mOkButton
            // 
            this.mOkButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.mOkButton.Location = new System.Drawing.Point(366, 0);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(75, 26);
            this.mOkButton.TabIndex = 1;
            this.mOkButton.Text = "Close";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
            // 
            // mDetailsTextBox
            // 
            this.mDetailsTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.mDetailsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mDetailsTextBox.Location = new System.Drawing.Point(10, 23);
            this.mDetailsTextBox.Name = "mDetailsTextBox";
            this.mDetailsTextBox.ReadOnly = true;
            this.mDetailsTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.mDetailsTextBox.Size = new System.Drawing.Size(431, 233);
            this.mDetailsTextBox.TabIndex = 3;
            this.mDetailsTextBox.Text = "";
            // 
            // mLogFileButton
            // 
            this.mLogFileButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.mLogFileButton.Location = new System.Drawing.Point(10, 0);
            this.mLogFileButton.Name = "mLogFileButton";
            this.mLogFileButton.Size = new System.Drawing.Size(177, 26);
            this.mLogFileButton.TabIndex = 1;
            this.mLogFileButton.Text = "Logfile Folder";
            this.mLogFileButton.UseVisualStyleBackColor = true;
            this.mLogFileButton.Click += new System.EventHandler(this.mLogFileButton_Click);
            // 
            // mRestartButton
            // 
            this.mRestartButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.mRestartButton.Location = new System.Drawing.Point(291, 0);
            this.mRestartButton.Name = "mRestartButton";
            this.mRestartButton.Size = new System.Drawing.Size(75, 26);
            this.mRestartButton.TabIndex = 4;
            this.mRestartButton.Text = "Restart";
            this.mRestartButton.UseVisualStyleBackColor = true;
            this.mRestartButton.Click += new System.EventHandler(this.mRestartButton_Click);
            // 
            // mSplitterMessagesDetails
            // 
            this.mSplitterMessagesDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSplitterMessagesDetails.Location = new System.Drawing.Point(0, 0);
            this.mSplitterMessagesDetails.Name = "mSplitterMessagesDetails";
            this.mSplitterMessagesDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mSplitterMessagesDetails.Panel1
            // 
            this.mSplitterMessagesDetails.Panel1.Controls.Add(this.mErrorsListView);
            this.mSplitterMessagesDetails.Panel1.Controls.Add(this.mErrorsListViewTitle);
            this.mSplitterMessagesDetails.Panel1.Padding = new System.Windows.Forms.Padding(10);
            // 
            // mSplitterMessagesDetails.Panel2
            // 
            this.mSplitterMessagesDetails.Panel2.Controls.Add(this.mDetailsTextBox);
            this.mSplitterMessagesDetails.Panel2.Controls.Add(this.mDetailsListBoxTitle);
            this.mSplitterMessagesDetails.Panel2.Padding = new System.Windows.Forms.Padding(10);
            this.mSplitterMessagesDetails.Size = new System.Drawing.Size(451, 469);
            this.mSplitterMessagesDetails.SplitterDistance = 199;
            this.mSplitterMessagesDetails.TabIndex = 5;
            // 
            // mPanelButtons
            // 
            this.mPanelButtons.BackColor = System.Drawing.Color.Transparent;
            this.mPanelButtons.Controls.Add(this.mLogFileButton);
            this.mPanelButtons.Controls.Add(this.mRestartButton);
            this.mPanelButtons.Controls.Add(this.mOkButton);
            this.mPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mPanelButtons.Location = new System.Drawing.Point(0, 469);
            this.mPanelButtons.Name = "mPanelButtons";
            this.mPanelButtons.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.mPanelButtons.Size = new System.Drawing.Size(451, 36);
            this.mPanelButtons.TabIndex = 4;
            // 
            // ErrorMessagesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 505);
            this.Controls.Add(this.mSplitterMessagesDetails);
            this.Controls.Add(this.mPanelButtons);
            this.MinimumSize = new System.Drawing.Size(360, 230);
            this.Name = "ErrorMessagesDialog";
            this.Text = "Messages";
            this.Load += new System.EventHandler(this.ErrorMessagesDialog_Load);
            this.ResizeBegin += new System.EventHandler(this.CnErrorMessagesDialog_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.CnErrorMessagesDialog_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.CnErrorMessagesDialog_SizeChanged);
            this.mSplitterMessagesDetails.Panel1.ResumeLayout(false);
            this.mSplitterMessagesDetails.Panel1.PerformLayout();
            this.mSplitterMessagesDetails.Panel2.ResumeLayout(false);
            this.mSplitterMessagesDetails.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSplitterMessagesDetails)).EndInit();
            this.mSplitterMessagesDetails.ResumeLayout(false);
            this.mPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Vom Windows Form-Designer generierter Code

        #endregion Methoden

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        #region Felder
        private System.Windows.Forms.Label mErrorsListViewTitle;
        private System.Windows.Forms.ListView mErrorsListView;
        private System.Windows.Forms.Label mDetailsListBoxTitle;
        private System.Windows.Forms.Button mOkButton;
        private System.Windows.Forms.RichTextBox mDetailsTextBox;
        private System.Windows.Forms.Button mLogFileButton;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button mRestartButton;
        private System.Windows.Forms.SplitContainer mSplitterMessagesDetails;
        private System.Windows.Forms.Panel mPanelButtons;
        #endregion
    }
}
