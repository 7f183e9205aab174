/*
 * Collects a HANA connection's description, technical name, server, two-digit instance number and
 * SSO flag. With no system info the fields start blank for a new connection; with one they are
 * prefilled for editing. The constructor fills the fields, builds the split button and attaches
 * TextChanged handlers, and each later edit re-runs the validation that enables the button. The
 * button and its menu both go through the create click path inside a session callback bracket.
 * OKHandler writes the fields back, creating a system info if none was given and encoding server
 * and instance as "host:3NN15"; results are read through HanaOdbcSystemInfo and DirectLogon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.commands;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.main;

using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.utils;


namespace dramevel.ip.bi.pioneer.controls.connections
{
    /// <summary>
    /// A dialog for creating or editing a HANA ODBC connection.
    /// </summary>
    public class CnHanaOdbcConnectionDialog : CnBaseDialog, ICnCommandEnabledDialog
    {
        #region Instance Members
        /// <summary>
        /// Names of the two split-button menu items; mSplitButtonMenu_Click compares the clicked
        /// item's Name with cSplitButtonCreateAndLogon, so the two strings must stay distinct.
        /// </summary>
        private const string cSplitButtonCreate              = "SplitButton Create";
        private const string cSplitButtonCreateAndLogon      = "SplitButton CreateAndLogon";

        private System.ComponentModel.IContainer components;
        private CnButton mBtCancel;
        private CnSplitButton mSplitButtonCreate;
        /// <summary>
        /// Only the "and Logon" menu item sets this to true; nothing in this class sets it back to
        /// false.
        /// </summary>
        private bool mDirectLogon;
        private CnLabel lblDescription;
        private CnTextBox txtDescription;
        private CnTextBox txtTechName;
        private CnLabel lblTechName;
        private CnTextBox txtServer;
        private CnLabel lblServer;
        private CnLabel lblInstance;
        private CnTextBoxInteger txtInstance;
        private CnCheckBox cbSSO;
        /// <summary>
        /// Null while a new connection is being entered; OKHandler creates it then, so after OK it
        /// holds the entered values in both modes.
        /// </summary>
        private IDeprecatedHanaOdbcSystemInfo _mHanaOdbcSystemInfo;
        #endregion

        #region Properties
        #region DirectLogon
        /// <summary>
        /// If this property is set to true, then after creation of the connection an automatic logon follows.
        /// </summary>
        public bool DirectLogon
        {
            get { return mDirectLogon; }
        }

        #region HanaOdbcSystemInfo

        /// <summary>
        /// Stays null after a cancelled new-connection dialog; in edit mode it is the object given
        /// to the constructor, changed in place by OKHandler.
        /// </summary>
        public IDeprecatedHanaOdbcSystemInfo HanaOdbcSystemInfo
        {
            get { return _mHanaOdbcSystemInfo; }
        }

        #endregion
        #endregion
        #endregion


        #region Construction
        /// <summary>
        /// Initialising constructor.
        /// </summary>
        public CnHanaOdbcConnectionDialog() : this(null)
        {

        }

        public CnHanaOdbcConnectionDialog(IDeprecatedHanaOdbcSystemInfo iHanaOdbcSystemInfo)
        {
            InitializeComponent();

            //
            // Initialize information properties.
            //

            _mHanaOdbcSystemInfo = iHanaOdbcSystemInfo;
            // A non-null system info switches to edit mode: fields prefilled, technical name
            // locked and title changed.
            if (_mHanaOdbcSystemInfo != null)
            {
                InitFieldsFromSystemInfo(_mHanaOdbcSystemInfo);

                //
                // Dialog as Edit call.
                //

                // User may not change the technical name when editing an existing system.
                this.txtTechName.ReadOnly = true;
                this.Text = CoLanguageOptions.GetLocalizedText("tit.EditHanaConnection", "Edit HANA Connection");
            }

            // Runs after the edit-mode block because the button text depends on whether a system
            // info was supplied, giving "Create" or "Save".
            InitializeSplitButton();
            // Validation is called once here because the TextChanged handlers are attached only on
            // the next line, so the prefilling above does not trigger them.
            EnableSplitButtonIfValidInput();
            InitializeContentChangedEvent();
        }

        #endregion Construction


        #region EventProcessing

        #region ButtonHandling

        /// <summary>
        /// Supports "Click" event of "Create" button.
        /// 
        /// (1) Initializes callback.
        /// (2) Calls OkHandler() of controller.
        /// </summary>
        /// <param name="sender">Button that fired the event</param>
        /// <param name="e">Event parameter</param>
        private void mSplitButtonCreate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The finally block pairs CallbackEnd with this start even when CallOkHandler
                // throws and the exception goes to ProcessUnhandledException.
                CnSession.Instance.CallbackStart();
                this.CallOkHandler();
            }
            catch (Exception exception)
            {
                ProcessUnhandledException(exception);
            }
            finally
            {
                CnSession.Instance.CallbackEnd();
            }
        }


        /// <summary>
        /// Supports "Click" event of "Cancel" button.
        /// 
        /// (1) Initializes callback.
        /// (2) Calls CancelHandler() of controller.
        /// </summary>
        /// <param name="sender">Button that fired the event</param>
        /// <param name="e">Event parameter</param>
        private void mBtCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same bracket as the create path, so CallbackEnd also runs when CallCancelHandler
                // throws.
                CnSession.Instance.CallbackStart();
                this.CallCancelHandler();
            }
            catch (Exception exception)
            {
                ProcessUnhandledException(exception);
            }
            finally
            {
                CnSession.Instance.CallbackEnd();
            }
        }

        protected void mSplitButtonMenu_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any other item, including the default Create or Save item, leaves DirectLogon as it
            // is before the same create path runs with null sender and arguments.
            if (e.ClickedItem.Name == cSplitButtonCreateAndLogon)
            {
                mDirectLogon = true;
            }
            mSplitButtonCreate_Click(null, null);
        }

        protected void OnContentChanged(object sender, EventArgs e)
        {
            EnableSplitButtonIfValidInput();
        }

        /// <summary>
        /// Enable Split Button, if some rules are fulfilled.
        /// </summary>
        private void EnableSplitButtonIfValidInput()
        {
            bool valid = true;

            // Description is not checked, because OKHandler replaces an empty description with the
            // technical name.
            if (String.IsNullOrEmpty(txtTechName.Text))
            {
                valid = false;
            }
            else if (String.IsNullOrEmpty(txtServer.Text))
            {
                valid = false;
            }
            else if (String.IsNullOrEmpty(txtInstance.Text) || !txtInstance.IsValid || txtInstance.Text.Length != 2)
            {
                // The instance must be exactly two valid characters, e.g. "05" passes while "5"
                // disables the button, since OKHandler splices it into the port and
                // InitFieldsFromSystemInfo reads back exactly two characters.
                valid = false;
            }

            this.mSplitButtonCreate.Enabled = valid;
        }

        #endregion

        #region Split Button Controll

        private void InitializeSplitButton()
        {

            // Replaces the designer's AutoSize = true and fixes the height at 22.
            mSplitButtonCreate.AutoSize = false;
            mSplitButtonCreate.Height = 22;
            // Click is attached here, not in InitializeComponent, so calling this method twice
            // would run the create path twice per click.
            mSplitButtonCreate.Click += new System.EventHandler(this.mSplitButtonCreate_Click);

            CnContextMenuStrip cnContextMenuStrip = new CnContextMenuStrip();
            CnToolStripMenuItem cnToolStripMenuItem = null;
            cnContextMenuStrip.Items.Clear();

            string text = null;
            if (_mHanaOdbcSystemInfo == null)
            {
                text = CoLanguageOptions.GetLocalizedText("mni.HanaConn.Create", "Create");
            }
            else
            {
                text = CoLanguageOptions.GetLocalizedText("mni.HanaConn.Save", "Save");
            }

            mSplitButtonCreate.Text = text;

            //
            // Create default menu item.
            //
            cnToolStripMenuItem = new CnToolStripMenuItem();
            cnToolStripMenuItem.Name = cSplitButtonCreate;
            cnToolStripMenuItem.Text = text;
            cnToolStripMenuItem.Enabled = true;
            cnContextMenuStrip.Items.Add(cnToolStripMenuItem);

            //
            // Create optional items.
            //
            cnToolStripMenuItem = new CnToolStripMenuItem();
            cnToolStripMenuItem.Name = cSplitButtonCreateAndLogon;
            // The second item embeds the first item's text through {0}, e.g. "Save and Logon ..."
            // in edit mode.
            cnToolStripMenuItem.Text = CoLanguageOptions.GetLocalizedText("mni.HanaConn.CreateAndLogon", "{0} and Logon ...", text);
            cnToolStripMenuItem.Enabled = true;
            cnContextMenuStrip.Items.Add(cnToolStripMenuItem);

            this.mSplitButtonCreate.SplitMenuStrip = cnContextMenuStrip;
            // Both menu items go to mSplitButtonMenu_Click, which tells them apart by Name.
            cnContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(mSplitButtonMenu_Click);
        }

        #endregion

        #region Initialize controls depending on existing systeminfo

        private void InitFieldsFromSystemInfo(IDeprecatedHanaOdbcSystemInfo iHanaOdbcSystemInfo)
        {
            // The parameter is read here and the field below; both are the same object because the
            // constructor assigns the field before calling this method.
            txtDescription.Text         = iHanaOdbcSystemInfo.SystemDescription;
            txtTechName.Text            = iHanaOdbcSystemInfo.SystemName;

            // Expects the form OKHandler writes, e.g. "hana1:30715": the last ':' splits off
            // "hana1", and skipping the '3' after it yields instance "07". Without a colon this
            // returns -1 and Substring throws.
            int colon = _mHanaOdbcSystemInfo.ServerNode.LastIndexOf(':');
            txtServer.Text              = _mHanaOdbcSystemInfo.ServerNode.Substring(0, colon);
            txtInstance.Text            = _mHanaOdbcSystemInfo.ServerNode.Substring(colon + 2, 2);
            cbSSO.Checked               = _mHanaOdbcSystemInfo.SsoClientEnabled;
        }

        private void InitializeContentChangedEvent()
        {
            // Description is attached too, so every edit of any text field re-runs validation.
            txtDescription.TextChanged  += new EventHandler(OnContentChanged);
            txtTechName.TextChanged     += new EventHandler(OnContentChanged);
            txtServer.TextChanged       += new EventHandler(OnContentChanged);
            txtInstance.TextChanged     += new EventHandler(OnContentChanged);
        }

        #endregion


        #endregion


        #region Services of class

        #region Member IF ICnCommandEnabledControl
        public string CommandProcessorName
        {
            // Fixed name under which this dialog is known as a command-enabled control.
            get { return "HanaConnectionDialog"; }
        }
        #endregion

        #region Member IF ICnCommandEnabledDialog

        /// <summary>
        /// (1) Sets result of dialog in a way, that the calling context can ask for a creation.
        /// (2) Creates a new system info object if needed and sets all values.
        /// </summary>
        public void OKHandler()
        {
            // (1)
            //
            this.DialogResult = DialogResult.OK;

            //
            // (2)
            //
            if (_mHanaOdbcSystemInfo == null)
            {
                // Only a newly created system info is marked as specific to the current user; an
                // edited one keeps its existing flag.
                _mHanaOdbcSystemInfo = new CoHanaOdbcSystemInfo();
                _mHanaOdbcSystemInfo.IsCurrentUserSpecific = true;
            }

            _mHanaOdbcSystemInfo.SystemName = txtTechName.Text;
            _mHanaOdbcSystemInfo.SystemDescription = string.IsNullOrEmpty(txtDescription.Text) ? txtTechName.Text : txtDescription.Text;

            // The port is 3, then the instance, then 15, e.g. server "hana1" with instance "07"
            // gives "hana1:30715", stored as both ServerNode and SystemId.
            string server = string.Format("{0}:3{1}15", txtServer.Text, txtInstance.Text);
            _mHanaOdbcSystemInfo.ServerNode = server;
            _mHanaOdbcSystemInfo.SystemId = server;
            _mHanaOdbcSystemInfo.SsoClientEnabled = cbSSO.Checked;
        }


        /// <summary>
        /// (1) Sets result of dialog in a way, that he calling context can ignore creation of a local file.
        /// (2) Closes dialog.
        /// </summary>
        public void CancelHandler()
        {
            // The Cancel button also carries DialogResult.Cancel from the designer, so the result
            // is Cancel either way.
            this.DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// Processing of finished command.
        /// </summary>
        /// <param name="sender">Calling command</param>
        /// <param name="eventArgs">Additional data</param>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs) { }


        /// <summary>
        /// Hook method, that is invoked when command object is deserialized. The invoking of this
        /// method occurs from <see cref="CoCommandProcessor.FindAfterDeserialize(CoContext, string)"/>
        /// </summary>
        /// <param name="commandProcessor">Object in which the deserialization occurred.</param>
        /// <param name="iEventArgs">Additional information.</param>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs) { }


        /// <summary>
        /// Hook method, that is invoked when context object is deserialized. The invoking of this
        /// method occurs from <see cref="CoCommandProcessor.FindAfterDeserialize(CoContext, string)"/>
        /// </summary>
        /// <param name="commandProcessor">Object in which the deserialization occurred.</param>
        /// <param name="iEventArgs">Additional information.</param>
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs) { }


        /// <summary>
        /// Initializes this dialog with commands. Has to be invoked form UpdateHandler.
        /// </summary>
        /// <param name="commandProcessor">command processor</param>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }

        #endregion

        #endregion Services Of Class



        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the null check covers its never being
            // assigned in this class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CnHanaOdbcConnectionDialog));
            this.mBtCancel = new CnButton();
            this.mSplitButtonCreate = new CnSplitButton();
            this.lblDescription = new CnLabel();
            this.txtDescription = new CnTextBox();
            this.txtTechName = new CnTextBox();
            this.lblTechName = new CnLabel();
            this.txtServer = new CnTextBox();
            this.lblServer = new CnLabel();
            this.lblInstance = new CnLabel();
            this.txtInstance = new CnTextBoxInteger();
            this.cbSSO = new CnCheckBox();
            this.SuspendLayout();
            // 
            // mBtCancel
            // 
            this.mBtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mBtCancel.BorderColor = System.Drawing.Color.Empty;
            this.mBtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mBtCancel.ImageListKey = "";
            this.mBtCancel.Location = new System.Drawing.Point(291, 209);
            this.mBtCancel.Name = "mBtCancel";
            this.mBtCancel.Size = new System.Drawing.Size(73, 23);
            this.mBtCancel.TabIndex = 7;
            this.mBtCancel.Text = "Cancel";
            this.mBtCancel.TextKey = "";
            this.mBtCancel.UseVisualStyleBackColor = true;
            this.mBtCancel.Click += new System.EventHandler(this.mBtCancel_Click);
            // 
            // mSplitButtonCreate
            // 
            this.mSplitButtonCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mSplitButtonCreate.ArrowEnabled = true;
            this.mSplitButtonCreate.AutoSize = true;
            this.mSplitButtonCreate.ControlCommandProcessor = null;
            this.mSplitButtonCreate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mSplitButtonCreate.ImageListKey = "";
            this.mSplitButtonCreate.Location = new System.Drawing.Point(212, 209);
            this.mSplitButtonCreate.Name = "mSplitButtonCreate";
            this.mSplitButtonCreate.Size = new System.Drawing.Size(73, 23);
            this.mSplitButtonCreate.TabIndex = 6;
            this.mSplitButtonCreate.Text = "Create";
            this.mSplitButtonCreate.TextKey = "mni.HanaConn.Create";
            this.mSplitButtonCreate.UseVisualStyleBackColor = true;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.ImageListKey = "";
            this.lblDescription.Location = new System.Drawing.Point(8, 8);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Description:";
            this.lblDescription.TextKey = "lbl.HanaConn.Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.BorderColor = System.Drawing.Color.Empty;
            this.txtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDescription.Location = new System.Drawing.Point(8, 25);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(356, 20);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextKey = "";
            // 
            // txtTechName
            // 
            this.txtTechName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTechName.BorderColor = System.Drawing.Color.Empty;
            this.txtTechName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtTechName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTechName.Location = new System.Drawing.Point(8, 69);
            this.txtTechName.Name = "txtTechName";
            this.txtTechName.Size = new System.Drawing.Size(356, 20);
            this.txtTechName.TabIndex = 2;
            this.txtTechName.TextKey = "";
            // 
            // lblTechName
            // 
            this.lblTechName.AutoSize = true;
            this.lblTechName.ImageListKey = "";
            this.lblTechName.Location = new System.Drawing.Point(8, 52);
            this.lblTechName.Name = "lblTechName";
            this.lblTechName.Size = new System.Drawing.Size(88, 13);
            this.lblTechName.TabIndex = 6;
            this.lblTechName.Text = "Technical Name:";
            this.lblTechName.TextKey = "lbl.HanaConn.TechName";
            // 
            // txtServer
            // 
            this.txtServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtServer.BorderColor = System.Drawing.Color.Empty;
            this.txtServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtServer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtServer.Location = new System.Drawing.Point(8, 113);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(356, 20);
            this.txtServer.TabIndex = 3;
            this.txtServer.TextKey = "";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.ImageListKey = "";
            this.lblServer.Location = new System.Drawing.Point(8, 96);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(72, 13);
            this.lblServer.TabIndex = 8;
            this.lblServer.Text = "Server Name:";
            this.lblServer.TextKey = "lbl.HanaConn.Server";
            // 
            // lblInstance
            // 
            this.lblInstance.AutoSize = true;
            this.lblInstance.ImageListKey = "";
            this.lblInstance.Location = new System.Drawing.Point(8, 142);
            this.lblInstance.Name = "lblInstance";
            this.lblInstance.Size = new System.Drawing.Size(91, 13);
            this.lblInstance.TabIndex = 10;
            this.lblInstance.Text = "Instance Number:";
            this.lblInstance.TextKey = "lbl.HanaConn.Instance";
            // 
            // txtInstance
            // 
            this.txtInstance.BorderColor = System.Drawing.Color.Empty;
            this.txtInstance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtInstance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtInstance.Location = new System.Drawing.Point(8, 159);
            this.txtInstance.MaxLength = 2;
            this.txtInstance.MaxLimit = 99;
            this.txtInstance.MinLimit = -2147483648;
            this.txtInstance.Name = "txtInstance";
            this.txtInstance.NumberFormat = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txtInstance.NumberFormat")));
            this.txtInstance.RegularExpressions = ((System.Collections.Generic.List<string>)(resources.GetObject("txtInstance.RegularExpressions")));
            this.txtInstance.Size = new System.Drawing.Size(53, 20);
            this.txtInstance.TabIndex = 4;
            this.txtInstance.TextKey = "";
            // 
            // cbSSO
            // 
            this.cbSSO.AutoSize = true;
            this.cbSSO.Location = new System.Drawing.Point(11, 187);
            this.cbSSO.Name = "cbSSO";
            this.cbSSO.Size = new System.Drawing.Size(78, 17);
            this.cbSSO.TabIndex = 5;
            this.cbSSO.Text = "Using SSO";
            this.cbSSO.TextKey = "lbl.HanaConn.SSO";
            this.cbSSO.UseVisualStyleBackColor = true;
            // 
            // CnHanaOdbcConnectionDialog
            // 
            this.AcceptButton = this.mSplitButtonCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mBtCancel;
            this.ClientSize = new System.Drawing.Size(368, 236);
            this.Controls.Add(this.cbSSO);
            this.Controls.Add(this.txtInstance);
            this.Controls.Add(this.lblInstance);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.txtTechName);
            this.Controls.Add(this.lblTechName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.mSplitButtonCreate);
            this.Controls.Add(this.mBtCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(175, 274);
            this.Name = "CnHanaConnectionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New HANA Connection";
            this.TextKey = "tit.NewHanaConnection";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code
    }
}
