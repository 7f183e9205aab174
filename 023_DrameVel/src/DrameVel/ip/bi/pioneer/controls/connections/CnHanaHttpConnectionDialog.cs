/*
 * Lets a user create or edit the settings of an HTTP connection (IHttpSystemInfo) in a Windows
 * Forms dialog. The constructor builds the controls, resizes the layout to fit the fields that
 * configuration leaves visible, fills the fields from a given system info in edit mode, and only
 * then subscribes the change handlers. After that, each edit recomputes the read-only system ID
 * through CoHttpSystemInfo.GetSystemId and re-runs validation, which enables or disables the split
 * button. The split button and its menu both call the base dialog's CallOkHandler. OKHandler, the
 * interface method, copies the trimmed field values into mHanaHttpSystemInfo and creates one in
 * creation mode. DirectLogon tells the caller whether the "and Logon" menu item was chosen.
 */
#region using directives
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
#endregion

namespace dramevel.ip.bi.pioneer.controls.connections
{
    /// <summary>
    /// Class with HTTP specific properties 
    /// </summary>
    public class CnHanaHttpConnectionDialog : CnBaseDialog, ICnCommandEnabledDialog
    {
        #region members

        /// <summary>
        /// Names given to the two split-button menu items; mSplitButtonMenu_Click compares the
        /// clicked item's Name with cSplitButtonCreateAndLogon.
        /// </summary>
        private const string cSplitButtonCreate = "SplitButton Create";
        private const string cSplitButtonCreateAndLogon = "SplitButton CreateAndLogon";

        /// <summary>
        /// Shared by all instances and read-only. Its order sets the combo box order, and
        /// ClientCertificates is skipped when the combo is filled, so the combo holds Automatic,
        /// Basic and Kerberos at indexes 0, 1 and 2.
        /// </summary>
        private static readonly IList<InaAuthenticationType> sSupportedAuthenticationFormats = new ReadOnlyCollection<InaAuthenticationType>(
       new[] {
                    new InaAuthenticationType(SupportedInaAuthTypes.Automatic, "Automatic"),
                    new InaAuthenticationType(SupportedInaAuthTypes.Basic, "Basic"),
                    new InaAuthenticationType(SupportedInaAuthTypes.ClientCertificates, "Client Certificates"),
                    new InaAuthenticationType(SupportedInaAuthTypes.Kerberos, "Kerberos"),
       });

        /// <summary>
        /// Starts false and is set to true only by the "and Logon" menu item; the caller reads it
        /// through DirectLogon after the dialog is done.
        /// </summary>
        private bool mDirectLogon;
        /// <summary>
        /// Null in creation mode until OKHandler creates a CoHttpSystemInfo. In edit mode this is
        /// the caller's own object, and OKHandler writes the field values into it in place.
        /// </summary>
        private IHttpSystemInfo mHanaHttpSystemInfo;
        private Color mDefaultInputFieldBackColor;
        #endregion

        #region properties

        public bool DirectLogon
        {
            get { return mDirectLogon; }
        }
        
        public IHttpSystemInfo HanaHttpSystemInfo
        {
            get { return mHanaHttpSystemInfo; }
            private set { mHanaHttpSystemInfo = value; }
        }

        #endregion properties

        #region ctor

        /// <summary>
        /// Passing null selects creation mode: no fields are prefilled and the button reads
        /// "Create".
        /// </summary>
        public CnHanaHttpConnectionDialog()
            : this(null)
        {
        }

        public CnHanaHttpConnectionDialog(IHttpSystemInfo iHanaHttpSystemInfo)
        {
            // Must run first, because every later step uses the controls it creates.
            InitializeComponent();
            // Determine if we are in creation/edit mode
            bool creationMode = iHanaHttpSystemInfo == null;
            // Port field can be left blank since a default port is used
            txtPort.AllowsEmptyValue = true;

            // Initialize the split button as a control on the dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseDialog and not as a button in a dialog itself:
            InitializeSplitButton(creationMode);
            // Read the configuration settings 
            HanaConfiguration hanaConfiguration = new HanaConfiguration();            
            // Both flags are applied before the layout is measured, since hidden rows change
            // mStandardTableLayoutPanel.PreferredSize.
            bool lShowIdField = hanaConfiguration.ShowIdFieldInEditInaConnectionDialog.Value;
            bool lShowSessionServiceUrlField = hanaConfiguration.ShowSessionServiceUrlFieldInEditInaConnectionDialog.Value;
            lblSystemId.Visible = lShowIdField;
            txtSystemId.Visible = lShowIdField;
            lblSessionServiceUrl.Visible = lShowSessionServiceUrlField;
            txtSessionServiceUrl.Visible = lShowSessionServiceUrlField;
            // Both tab pages are shrunk to the table panel's preferred height, and the tab control
            // changes by the same amount. Example: if the preferred height were 397 against the
            // designer's 464, the tab control would go from 490 to 423.
            int originalGeneralTabHeight = mGeneralTabPage.Height;
            mGeneralTabPage.Height = mStandardTableLayoutPanel.PreferredSize.Height;
            mProxyServerTabPage.Height = mStandardTableLayoutPanel.PreferredSize.Height;
            mTabControl.Height += mGeneralTabPage.Height - originalGeneralTabHeight;
            // The new client height is the tab control height, plus the space the form had from
            // the split button's top to its bottom edge (593 - 562 = 31 with designer values),
            // plus the margins and the top padding, so the buttons stay right below the tabs.
            Size clientSize = new Size(ClientSize.Width, mTabControl.Size.Height + ClientSize.Height - mSplitButtonCreate.Top + mTabControl.Margin.Bottom + mSplitButtonCreate.Margin.Top + Padding.Top);
            ClientSize = clientSize;
          
            // Initialize the color of the inputFields to the default values
            mDefaultInputFieldBackColor = txtHostName.BackColor;

            //  If a system info is given it has priority
            HanaHttpSystemInfo = iHanaHttpSystemInfo;
            // Edit mode: InitFieldsFromSystemInfo fills the fields and always checks one of the
            // radio buttons.
            if (mHanaHttpSystemInfo != null)
            {
                InitFieldsFromSystemInfo(mHanaHttpSystemInfo);
                // Disallow changes to the SystemId in edit mode
                txtSystemId.ReadOnly = true;
                Text = CoLanguageOptions.GetLocalizedText("tit.EditHanaConnection", "Edit HANA Connection");
            }
            // Reached with neither button checked only in creation mode; http is the default
            // there.
            if (!mHttpCommandRadioButton.Checked && !mHttpsCommandRadioButton.Checked)
            {
                mHttpCommandRadioButton.Checked = true;
                mHttpsCommandRadioButton.Checked = false;
            }
            mTabControl.TabPages[mTabControl.TabPages.IndexOf(mGeneralTabPage)].Text = CoLanguageOptions.GetLocalizedText("ttt.HanaHttpConn.GeneralTabPage", "General");
            mTabControl.TabPages[mTabControl.TabPages.IndexOf(mProxyServerTabPage)].Text = CoLanguageOptions.GetLocalizedText("ttt.HanaHttpConn.ProxyTabPage", "Proxy Server");
            // The handler is subscribed before the items are added, so setting SelectedIndex in
            // the loop below already runs it. A stored Kerberos type therefore checks the http
            // button.
            mComboBoxAuthenticationType.SelectedIndexChanged += mComboBoxAuthenticationType_SelectedIndexChanged;
            foreach (var authenticationType in sSupportedAuthenticationFormats)
            {
                // ClientCertificates is never offered. A stored type that matches no added item,
                // ClientCertificates among them, falls to the index-0 fallback below.
                if (authenticationType.AuthenticationTypeId != SupportedInaAuthTypes.ClientCertificates)
                {
                    int newIndex = mComboBoxAuthenticationType.Items.Add(authenticationType);
                    if (mHanaHttpSystemInfo != null && mHanaHttpSystemInfo.AuthenticationType == authenticationType.AuthenticationTypeId)
                    {
                        mComboBoxAuthenticationType.SelectedIndex = newIndex;
                    }
                }
            }
            // Ensures a selection always exists, which OKHandler depends on when it casts
            // SelectedItem. With the list above the fallback is Automatic.
            if (mComboBoxAuthenticationType.SelectedIndex == -1 && mComboBoxAuthenticationType.Items.Count > 0)
            {               
                mComboBoxAuthenticationType.SelectedIndex = 0;
            }
                       
            // Runs once by hand, because the change handlers are not yet attached.
            EnableSplitButtonIfValidInput();
      
            // Subscribed last, so that filling the fields above neither overwrites the stored
            // system ID nor validates the form over and over.
            InitializeContentChangedEvent();
            // Check if proxy server tab should be shown:
            bool lShowHanaProxyServerTab = hanaConfiguration.ShowHanaConnectionProxyTab.Value;
            // Without the proxy tab, the general panel is taken out of its tab page and placed
            // directly on the form, and the whole tab control is removed. The proxy text boxes
            // still exist; they stay empty in creation mode, so validation skips them.
            if (!lShowHanaProxyServerTab)
            {
                // The designer places exactly one control, mGeneralPanel, on the general tab page.
                CnPanel lPanel = (CnPanel)mGeneralTabPage.Controls[0];
                mGeneralTabPage.Controls.Remove(lPanel);
                mTabControl.Controls.Remove(mGeneralTabPage);
                mTabControl.Controls.Remove(mProxyServerTabPage);
                Controls.Remove(mTabControl);
                Controls.Add(lPanel);
            }
            // set focus
            txtSystemDescription.Select();
        }
        #endregion
        #region  protected methods
        /// <summary>
        /// Adjusts which schemes can be chosen for the selected authentication type. Kerberos
        /// checks http but leaves https selectable. ClientCertificates forces https and disables
        /// http. Basic and Automatic enable both.
        /// </summary>
        private void mComboBoxAuthenticationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            InaAuthenticationType s = ((CnComboBox)sender).SelectedItem as InaAuthenticationType;
            switch (s.AuthenticationTypeId)
            {
                case SupportedInaAuthTypes.Basic:
                    mHttpCommandRadioButton.Enabled = true;
                    mHttpsCommandRadioButton.Enabled = true;
                    break;
                case SupportedInaAuthTypes.Kerberos:
                    mHttpCommandRadioButton.Enabled = true;
                    mHttpCommandRadioButton.Checked = true;
                    mHttpsCommandRadioButton.Enabled = true;
                    break;
                case SupportedInaAuthTypes.ClientCertificates:
                    mHttpCommandRadioButton.Enabled = false;
                    mHttpsCommandRadioButton.Enabled = true;
                    mHttpCommandRadioButton.Checked = false;
                    mHttpsCommandRadioButton.Checked = true;
                    break;
                case SupportedInaAuthTypes.Automatic:
                    mHttpCommandRadioButton.Enabled = true;
                    mHttpsCommandRadioButton.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each CallbackStart is matched by a decrement in finally, so the session's callback count
        /// is restored even when CallOkHandler throws. The exception itself goes to
        /// ProcessUnhandledException.
        /// </summary>
        private void mSplitButtonCreate_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                CallOkHandler();
            }
            catch (Exception ex)
            {
                ProcessUnhandledException(ex);
            }
            finally
            {
                CnSession.Instance.CallBackCount--;
            }
        }

        /// <summary>
        /// Same callback bracketing as the create button, around CallCancelHandler.
        /// </summary>
        private void mBtCancel_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                CallCancelHandler();
            }
            catch (Exception ex)
            {
                ProcessUnhandledException(ex);
            }
            finally
            {
                CnSession.Instance.CallBackCount--;
            }
        }

        /// <summary>
        /// Catches the Clicked Event from the ContextMenu of the SplitButton and sets the mDirectLogon member accordingly
        /// </summary>
        protected void mSplitButtonMenu_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any other item, including the plain Create/Save item, leaves mDirectLogon as it is.
            if (e.ClickedItem.Name == cSplitButtonCreateAndLogon) mDirectLogon = true;
            // The menu path then runs the same code as a click on the button itself; sender and
            // args are not used there.
            mSplitButtonCreate_Click(null, null);
        }

        /// <summary>
        /// Updates the system id from the input fields and enables the split button if the input is valid
        /// </summary>
        protected void OnContentChanged(object sender, EventArgs e)
        {   
            // The ?. guards keep a null Text from throwing before Trim. The scheme flag comes from
            // the https button, so toggling the scheme changes the ID too.
            txtSystemId.Text = CoHttpSystemInfo.GetSystemId(txtSystemDescription.Text?.Trim(), txtHostName.Text?.Trim(), txtPort.Text?.Trim(), mHttpsCommandRadioButton.Checked);
            EnableSplitButtonIfValidInput();
        }

        /// <summary>
        /// Enables the split button if the input is valid
        /// </summary>
        
        private void EnableSplitButtonIfValidInput()
        {
            // Host and description are required. Each port is optional, but if one is entered it
            // must pass the control's IsValid, be 2 to 5 characters long and parse to 0–65535.
            // Example: "80" passes, "8" fails the length check, and "70000" passes the length
            // check but fails the range check.
            bool enable = true;
            // Empty host name
            if (string.IsNullOrEmpty(txtHostName.Text))
            {
                enable = false;
                
            }
            // Empty description
            if (string.IsNullOrEmpty(txtSystemDescription.Text))
            {
                enable = false;
            }
            // portInput
            if (!string.IsNullOrEmpty(txtPort.Text))
            {
                if (!txtPort.IsValid || txtPort.Text.Length < 2 || txtPort.Text.Length > 5 )
                {
                    enable = false;
                }
                // Check numeric values of ports
                int port;
                if (!int.TryParse(txtPort.Text, out port) || port < 0 || port > 65535)
                {
                    enable = false;
                }
            }

            // portInput for proxyServer
            if (!string.IsNullOrEmpty(txtProxyServerPort.Text))
            {
                
                if (string.IsNullOrEmpty(txtProxyServer.Text))
                {
                    enable = false;
                }

                if (!txtProxyServerPort.IsValid || txtProxyServerPort.Text.Length < 2 || txtProxyServerPort.Text.Length > 5)
                {
                    enable = false;
                }
                // Check numeric values of ports
                int port;
                if (!int.TryParse(txtProxyServerPort.Text, out port) || port < 0 || port > 65535)
                {
                    enable = false;
                }
            }

            mSplitButtonCreate.Enabled = enable;
        }

        /// <summary>
        ///   Initializes the "Create"-Split Button 
        /// </summary>
        /// <param name="iIsCreationMode"> We need to know whether we are in creation mode or not to define the text of the button and its context menu</param>
        private void InitializeSplitButton(bool iIsCreationMode)
        {
            // By default the split button has a width of 100 pixels -> too wide if its only used as an "OK"-button
            mSplitButtonCreate.AutoSize = false;
            // Because of AutoSize == false we need to set the button height as well
            mSplitButtonCreate.Height = 22;
            // Add standard clickhandler for button itself (not for context menu)
            mSplitButtonCreate.Click += mSplitButtonCreate_Click;
            // Create and initialize context menu
            CnContextMenuStrip lSplitButtonContextMenu = new CnContextMenuStrip();
            // Reused for both menu items, each time with a new instance.
            CnToolStripMenuItem lSplitButtonContextMenuItem = null;
            // reset all menu items if code reaches this point
            lSplitButtonContextMenu.Items.Clear();    

            String lMenuText = null;
            // The same text serves as the button caption and as the first menu item, so the two
            // always read alike.
            if (iIsCreationMode)
            {
                lMenuText = CoLanguageOptions.GetLocalizedText("mni.HanaConn.Create", "Create");            
            }
            else
            {
                lMenuText = CoLanguageOptions.GetLocalizedText("mni.HanaConn.Save", "Save");                
            }
            mSplitButtonCreate.Text = lMenuText;
            //Add menu item 1 to context menu -> OK (DialogResult.OK)
            lSplitButtonContextMenuItem = new CnToolStripMenuItem();
            lSplitButtonContextMenuItem.Name = cSplitButtonCreate;
            lSplitButtonContextMenuItem.Text = lMenuText;
            lSplitButtonContextMenuItem.Enabled = true;
            lSplitButtonContextMenu.Items.Add(lSplitButtonContextMenuItem);
            //Add menu item 2 to context menu -> OK + Direct Logon (DialogResult.OK as well)
            lSplitButtonContextMenuItem = new CnToolStripMenuItem();
            lSplitButtonContextMenuItem.Name = cSplitButtonCreateAndLogon;
            // lMenuText is passed as the argument for the pattern's {0} placeholder, so the second
            // item names the same action as the button.
            lSplitButtonContextMenuItem.Text = CoLanguageOptions.GetLocalizedText("mni.HanaConn.CreateAndLogon", "{0} and Logon ...", lMenuText);
            lSplitButtonContextMenuItem.Enabled = true;
            lSplitButtonContextMenu.Items.Add(lSplitButtonContextMenuItem);

            // Add menu to split button and add clickhandler for context menu
            mSplitButtonCreate.SplitMenuStrip = lSplitButtonContextMenu;            
            // Menu clicks go to mSplitButtonMenu_Click; a click on the button body goes to
            // mSplitButtonCreate_Click.
            lSplitButtonContextMenu.ItemClicked += mSplitButtonMenu_Click;
        }

        /// <summary>
        ///   Initializes all input fields with the supplied data source
        /// </summary>
        /// <param name="iHttpSystemInfo"> Connection Data </param>
        private void InitFieldsFromSystemInfo(IHttpSystemInfo iHttpSystemInfo)
        {
            // The constructor passes mHanaHttpSystemInfo, so the parameter and the field are the
            // same object here.
            txtSystemDescription.Text = iHttpSystemInfo.SystemDescription;
            // Scheme is https: set RadioButton
            if (mHanaHttpSystemInfo.Scheme != null && mHanaHttpSystemInfo.Scheme.Equals("https"))
            {
                mHttpCommandRadioButton.Checked = false;
                mHttpsCommandRadioButton.Checked = true;
            }
            else // Default is "http"
            {
                mHttpCommandRadioButton.Checked = true;
                mHttpsCommandRadioButton.Checked = false;
            }


            txtHostName.Text = mHanaHttpSystemInfo.HostName;
            txtPort.Text = mHanaHttpSystemInfo.Port;
            txtSessionServiceUrl.Text = mHanaHttpSystemInfo.SessionServiceUrl;
            txtProxyServer.Text = mHanaHttpSystemInfo.ProxyServer;
            txtProxyServerPort.Text = mHanaHttpSystemInfo.ProxyServerPort;
            mTxtProxyServerUser.Text = mHanaHttpSystemInfo.ProxyServerUser;
            mTxtProxyServerPassword.Text = mHanaHttpSystemInfo.ProxyServerPassword;
            // The stored ID is written last and kept as it is. Because no change handler is
            // attached yet, the values written above do not recompute it.
            txtSystemId.Text = iHttpSystemInfo.SystemId;            
        }
        /// <summary>
        /// Subscribes all relevant input fields to listen for textChanged events
        /// </summary>
        private void InitializeContentChangedEvent()
        {
            // Each radio button has its own subscription, so one scheme switch fires the handler
            // twice, once for the button that is unchecked and once for the one that is checked.
            txtSystemId.TextChanged += OnContentChanged;
            txtSystemDescription.TextChanged += OnContentChanged;
            mHttpCommandRadioButton.CheckedChanged += OnContentChanged;
            mHttpsCommandRadioButton.CheckedChanged += OnContentChanged;
            txtHostName.TextChanged += OnContentChanged;
            txtPort.TextChanged += OnContentChanged;
            txtSessionServiceUrl.TextChanged += OnContentChanged;
            txtProxyServer.TextChanged += OnContentChanged;
            txtProxyServerPort.TextChanged += OnContentChanged;
            mComboBoxAuthenticationType.SelectedValueChanged += OnContentChanged;
        }
        #endregion

        #region ICnCommandEnabledDialog

        public string CommandProcessorName
        {
            // Fixed name under which this dialog is identified for command processing.
            get { return "HanaConnectionDialog"; }
        }

        public void OKHandler()
        {            
            // DialogResult is set before the copy. Cancel never touches mHanaHttpSystemInfo, so in
            // edit mode the caller's object changes only on this path.
            DialogResult = DialogResult.OK;

            if (mHanaHttpSystemInfo == null) mHanaHttpSystemInfo = new CoHttpSystemInfo();
            // Build a HanaSystemInfo from the input fields
            mHanaHttpSystemInfo.SystemName = txtSystemId.Text?.Trim();
            mHanaHttpSystemInfo.SystemId = txtSystemId.Text?.Trim();
            // Falls back to the ID when the description is empty, although validation normally
            // keeps the button disabled in that case.
            mHanaHttpSystemInfo.SystemDescription = (!string.IsNullOrEmpty(txtSystemDescription.Text)) ?  txtSystemDescription.Text : txtSystemId.Text;
            if (mHttpsCommandRadioButton.Checked)
            {
                mHanaHttpSystemInfo.Scheme = "https";
            }
            else
            {
                mHanaHttpSystemInfo.Scheme = "http";
            }
            
            mHanaHttpSystemInfo.HostName = txtHostName.Text?.Trim();
            mHanaHttpSystemInfo.Port = txtPort.Text?.Trim();
            mHanaHttpSystemInfo.SessionServiceUrl = txtSessionServiceUrl.Text?.Trim();
            mHanaHttpSystemInfo.ProxyServer = txtProxyServer.Text?.Trim();
            mHanaHttpSystemInfo.ProxyServerPort = txtProxyServerPort.Text?.Trim();
            mHanaHttpSystemInfo.ProxyServerUser = mTxtProxyServerUser.Text?.Trim();
            mHanaHttpSystemInfo.ProxyServerPassword = mTxtProxyServerPassword.Text?.Trim();
            // The cast relies on the constructor having selected an item, which holds whenever the
            // combo has entries.
            mHanaHttpSystemInfo.AuthenticationType = ((InaAuthenticationType)mComboBoxAuthenticationType.SelectedItem).AuthenticationTypeId;
        }

        public void CancelHandler()
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The remaining interface members have empty bodies, so these notifications cause no
        /// action in this dialog.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }

        #endregion

        #region Designer

        private IContainer components;
        private CnButton mBtCancel;
        private CnSplitButton mSplitButtonCreate;
        private CnLabel lblSystemDescription;
        private CnTextBox txtSystemDescription;
        /// <summary>
        /// The designer makes this box read-only with TabStop off, so it only displays the ID
        /// computed in OnContentChanged.
        /// </summary>
        private CnTextBox txtSystemId;
        private CnLabel lblSystemId;
        private CnTextBox txtHostName;
        private CnLabel lblHostName;
        private CnLabel lblPort;
        /// <summary>
        /// Integer box limited in the designer to 5 characters and 0–65535. Its IsValid is what
        /// EnableSplitButtonIfValidInput checks.
        /// </summary>
        private CnTextBoxInteger txtPort;
        private CnLabel lblScheme;
        private CnLabel lblSessionServiceUrl;
        private CnTextBox txtSessionServiceUrl;
        private CnTabControl mTabControl;
        private TabPage mGeneralTabPage;
        private TabPage mProxyServerTabPage;
        private TableLayoutPanel mStandardTableLayoutPanel;
        private CnLabel lblProxyServer;
        private CnTextBox txtProxyServer;
        private CnTextBoxInteger txtProxyServerPort;
        private CnLabel lblProxServerPort;
        private CnCommandRadioButton mHttpCommandRadioButton;
        private CnCommandRadioButton mHttpsCommandRadioButton;
        private CnLabel mLblProxyServerUser;
        private CnLabel mLblProxyPassword;
        private CnTextBox mTxtProxyServerUser;
        private CnTextBox mTxtProxyServerPassword;
        private CnComboBox mComboBoxAuthenticationType;
        private CnLabel mLabelAuthenticationType;
        private CnPanel mGeneralPanel;
        private CnPanel mAuthenticationTypePanel;
        private CnPictureBox mTooltipImage;
        private ToolTip mTooltip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their layout. The general fields sit in one column of
        /// mStandardTableLayoutPanel: ID in rows 0–1, description in 2–3, scheme in 4–6, host in
        /// 7–8, port in 9–10, session URL in 11–12, and the authentication label and panel in rows
        /// 13 and 15. The split button is the AcceptButton and mBtCancel the CancelButton, so Enter
        /// and Escape act on them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CnHanaHttpConnectionDialog));
            this.mBtCancel = new CnButton();
            this.mSplitButtonCreate = new CnSplitButton();
            this.lblSystemDescription = new CnLabel();
            this.txtSystemDescription = new CnTextBox();
            this.txtSystemId = new CnTextBox();
            this.lblSystemId = new CnLabel();
            this.txtHostName = new CnTextBox();
            this.lblHostName = new CnLabel();
            this.lblPort = new CnLabel();
            this.txtPort = new CnTextBoxInteger();
            this.lblScheme = new CnLabel();
            this.lblSessionServiceUrl = new CnLabel();
            this.txtSessionServiceUrl = new CnTextBox();
            this.mTabControl = new CnTabControl();
            this.mGeneralTabPage = new TabPage();
            this.mGeneralPanel = new CnPanel();
            this.mStandardTableLayoutPanel = new TableLayoutPanel();
            this.mHttpCommandRadioButton = new CnCommandRadioButton();
            this.mAuthenticationTypePanel = new CnPanel();
            this.mComboBoxAuthenticationType = new CnComboBox();
            this.mTooltipImage = new CnPictureBox();
            this.mLabelAuthenticationType = new CnLabel();
            this.mHttpsCommandRadioButton = new CnCommandRadioButton();
            this.mProxyServerTabPage = new TabPage();
            this.mLblProxyServerUser = new CnLabel();
            this.mLblProxyPassword = new CnLabel();
            this.mTxtProxyServerUser = new CnTextBox();
            this.mTxtProxyServerPassword = new CnTextBox();
            this.txtProxyServerPort = new CnTextBoxInteger();
            this.txtProxyServer = new CnTextBox();
            this.lblProxyServer = new CnLabel();
            this.lblProxServerPort = new CnLabel();
            this.mTooltip = new ToolTip(this.components);
            this.mTabControl.SuspendLayout();
            this.mGeneralTabPage.SuspendLayout();
            this.mGeneralPanel.SuspendLayout();
            this.mStandardTableLayoutPanel.SuspendLayout();
            this.mAuthenticationTypePanel.SuspendLayout();
            ((ISupportInitialize)(this.mComboBoxAuthenticationType)).BeginInit();
            ((ISupportInitialize)(this.mTooltipImage)).BeginInit();
            this.mProxyServerTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mBtCancel
            // 
            this.mBtCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mBtCancel.BorderColor = Color.Empty;
            this.mBtCancel.DialogResult = DialogResult.Cancel;
            this.mBtCancel.ImageListKey = "";
            this.mBtCancel.Location = new Point(303, 562);
            this.mBtCancel.Name = "mBtCancel";
            this.mBtCancel.Size = new Size(73, 23);
            this.mBtCancel.TabIndex = 21;
            this.mBtCancel.Text = "Cancel";
            this.mBtCancel.TextKey = "";
            this.mBtCancel.UseVisualStyleBackColor = true;
            this.mBtCancel.Click += new EventHandler(this.mBtCancel_Click);
            // 
            // mSplitButtonCreate
            // 
            this.mSplitButtonCreate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mSplitButtonCreate.ArrowEnabled = true;
            this.mSplitButtonCreate.AutoSize = true;
            this.mSplitButtonCreate.ControlCommandProcessor = null;
            this.mSplitButtonCreate.DialogResult = DialogResult.OK;
            this.mSplitButtonCreate.ImageListKey = "";
            this.mSplitButtonCreate.Location = new Point(224, 562);
            this.mSplitButtonCreate.Name = "mSplitButtonCreate";
            this.mSplitButtonCreate.Size = new Size(73, 23);
            this.mSplitButtonCreate.TabIndex = 20;
            this.mSplitButtonCreate.Text = "Create";
            this.mSplitButtonCreate.TextKey = "mni.HanaConn.Create";
            this.mSplitButtonCreate.UseVisualStyleBackColor = true;
            // 
            // lblSystemDescription
            // 
            this.lblSystemDescription.AutoSize = true;
            this.lblSystemDescription.ImageListKey = "";
            this.lblSystemDescription.Location = new Point(6, 57);
            this.lblSystemDescription.Margin = new Padding(3, 5, 3, 0);
            this.lblSystemDescription.Name = "lblSystemDescription";
            this.lblSystemDescription.Size = new Size(60, 13);
            this.lblSystemDescription.TabIndex = 3;
            this.lblSystemDescription.Text = "Description";
            this.lblSystemDescription.TextKey = "lbl.HanaConn.Description";
            // 
            // txtSystemDescription
            // 
            this.txtSystemDescription.BorderColor = Color.Empty;
            this.txtSystemDescription.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtSystemDescription.ForeColor = SystemColors.WindowText;
            this.txtSystemDescription.Location = new Point(9, 70);
            this.txtSystemDescription.Margin = new Padding(6, 0, 3, 8);
            this.txtSystemDescription.Name = "txtSystemDescription";
            this.txtSystemDescription.Size = new Size(354, 20);
            this.txtSystemDescription.TabIndex = 4;
            this.txtSystemDescription.TextKey = "";
            // 
            // txtSystemId
            // 
            this.txtSystemId.BorderColor = Color.Empty;
            this.txtSystemId.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtSystemId.ForeColor = SystemColors.WindowText;
            this.txtSystemId.Location = new Point(9, 24);
            this.txtSystemId.Margin = new Padding(6, 0, 3, 8);
            this.txtSystemId.Name = "txtSystemId";
            this.txtSystemId.ReadOnly = true;
            this.txtSystemId.Size = new Size(354, 20);
            this.txtSystemId.TabIndex = 2;
            this.txtSystemId.TabStop = false;
            this.txtSystemId.TextKey = "";
            // 
            // lblSystemId
            // 
            this.lblSystemId.AutoSize = true;
            this.lblSystemId.ImageListKey = "";
            this.lblSystemId.Location = new Point(6, 11);
            this.lblSystemId.Margin = new Padding(3, 5, 3, 0);
            this.lblSystemId.Name = "lblSystemId";
            this.lblSystemId.Size = new Size(50, 13);
            this.lblSystemId.TabIndex = 1;
            this.lblSystemId.Text = "SystemId";
            this.lblSystemId.TextKey = "lbl.HanaHttpConn.SystemId";
            // 
            // txtHostName
            // 
            this.txtHostName.BorderColor = Color.Empty;
            this.txtHostName.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtHostName.ForeColor = SystemColors.WindowText;
            this.txtHostName.Location = new Point(9, 176);
            this.txtHostName.Margin = new Padding(6, 0, 3, 8);
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new Size(354, 20);
            this.txtHostName.TabIndex = 9;
            this.txtHostName.TextKey = "";
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.ImageListKey = "";
            this.lblHostName.Location = new Point(6, 163);
            this.lblHostName.Margin = new Padding(3, 5, 3, 0);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new Size(60, 13);
            this.lblHostName.TabIndex = 8;
            this.lblHostName.Text = "Host Name";
            this.lblHostName.TextKey = "lbl.HanaHttpConn.HostName";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.ImageListKey = "";
            this.lblPort.Location = new Point(6, 209);
            this.lblPort.Margin = new Padding(3, 5, 3, 0);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(26, 13);
            this.lblPort.TabIndex = 10;
            this.lblPort.Text = "Port";
            this.lblPort.TextKey = "lbl.HanaHttpConn.Port";
            // 
            // txtPort
            // 
            this.txtPort.BorderColor = Color.Empty;
            this.txtPort.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtPort.ForeColor = SystemColors.WindowText;
            this.txtPort.Location = new Point(9, 222);
            this.txtPort.Margin = new Padding(6, 0, 3, 8);
            this.txtPort.MaxLength = 5;
            this.txtPort.MaxLimit = 65535;
            this.txtPort.MinLimit = 0;
            this.txtPort.Name = "txtPort";
            this.txtPort.NumberFormat = ((NumberFormatInfo)(resources.GetObject("txtPort.NumberFormat")));
            this.txtPort.RegularExpressions = ((List<string>)(resources.GetObject("txtPort.RegularExpressions")));
            this.txtPort.Size = new Size(53, 20);
            this.txtPort.TabIndex = 11;
            this.txtPort.TextKey = "";
            // 
            // lblScheme
            // 
            this.lblScheme.AutoSize = true;
            this.lblScheme.ImageListKey = "";
            this.lblScheme.Location = new Point(6, 103);
            this.lblScheme.Margin = new Padding(3, 5, 3, 0);
            this.lblScheme.Name = "lblScheme";
            this.lblScheme.Size = new Size(46, 13);
            this.lblScheme.TabIndex = 5;
            this.lblScheme.Text = "Scheme";
            this.lblScheme.TextKey = "lbl.HanaHttpConn.Scheme";
            // 
            // lblSessionServiceUrl
            // 
            this.lblSessionServiceUrl.AutoSize = true;
            this.lblSessionServiceUrl.ImageListKey = "";
            this.lblSessionServiceUrl.Location = new Point(6, 255);
            this.lblSessionServiceUrl.Margin = new Padding(3, 5, 3, 0);
            this.lblSessionServiceUrl.Name = "lblSessionServiceUrl";
            this.lblSessionServiceUrl.Size = new Size(93, 13);
            this.lblSessionServiceUrl.TabIndex = 12;
            this.lblSessionServiceUrl.Text = "SessionServiceUrl";
            this.lblSessionServiceUrl.TextKey = "lbl.HanaHttpConn.ServiceUrl";
            this.lblSessionServiceUrl.Visible = false;
            // 
            // txtSessionServiceUrl
            // 
            this.txtSessionServiceUrl.BorderColor = Color.Empty;
            this.txtSessionServiceUrl.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtSessionServiceUrl.ForeColor = SystemColors.WindowText;
            this.txtSessionServiceUrl.Location = new Point(9, 268);
            this.txtSessionServiceUrl.Margin = new Padding(6, 0, 3, 8);
            this.txtSessionServiceUrl.Name = "txtSessionServiceUrl";
            this.txtSessionServiceUrl.Size = new Size(354, 20);
            this.txtSessionServiceUrl.TabIndex = 13;
            this.txtSessionServiceUrl.TextKey = "";
            this.txtSessionServiceUrl.Visible = false;
            // 
            // mTabControl
            // 
            this.mTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mTabControl.ControlCommandProcessor = null;
            this.mTabControl.Controls.Add(this.mGeneralTabPage);
            this.mTabControl.Controls.Add(this.mProxyServerTabPage);
            this.mTabControl.Location = new Point(5, 5);
            this.mTabControl.Margin = new Padding(0, 0, 0, 3);
            this.mTabControl.Name = "mTabControl";
            this.mTabControl.Padding = new Point(0, 0);
            this.mTabControl.SelectedIndex = 0;
            this.mTabControl.Size = new Size(374, 490);
            this.mTabControl.TabIndex = 22;
            // 
            // mGeneralTabPage
            // 
            this.mGeneralTabPage.Controls.Add(this.mGeneralPanel);
            this.mGeneralTabPage.Location = new Point(4, 22);
            this.mGeneralTabPage.Margin = new Padding(0);
            this.mGeneralTabPage.Name = "mGeneralTabPage";
            this.mGeneralTabPage.Size = new Size(366, 464);
            this.mGeneralTabPage.TabIndex = 0;
            this.mGeneralTabPage.Text = "General";
            this.mGeneralTabPage.UseVisualStyleBackColor = true;
            // 
            // mGeneralPanel
            // 
            this.mGeneralPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mGeneralPanel.Controls.Add(this.mStandardTableLayoutPanel);
            this.mGeneralPanel.Location = new Point(0, 0);
            this.mGeneralPanel.Name = "mGeneralPanel";
            this.mGeneralPanel.Size = new Size(366, 464);
            this.mGeneralPanel.TabIndex = 23;
            // 
            // mStandardTableLayoutPanel
            // 
            this.mStandardTableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mStandardTableLayoutPanel.AutoSize = true;
            this.mStandardTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mStandardTableLayoutPanel.ColumnCount = 1;
            this.mStandardTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.mStandardTableLayoutPanel.Controls.Add(this.lblSystemId, 0, 0);
            this.mStandardTableLayoutPanel.Controls.Add(this.txtSystemId, 0, 1);
            this.mStandardTableLayoutPanel.Controls.Add(this.lblSystemDescription, 0, 2);
            this.mStandardTableLayoutPanel.Controls.Add(this.txtSystemDescription, 0, 3);
            this.mStandardTableLayoutPanel.Controls.Add(this.lblHostName, 0, 7);
            this.mStandardTableLayoutPanel.Controls.Add(this.txtHostName, 0, 8);
            this.mStandardTableLayoutPanel.Controls.Add(this.lblPort, 0, 9);
            this.mStandardTableLayoutPanel.Controls.Add(this.txtPort, 0, 10);
            this.mStandardTableLayoutPanel.Controls.Add(this.lblSessionServiceUrl, 0, 11);
            this.mStandardTableLayoutPanel.Controls.Add(this.txtSessionServiceUrl, 0, 12);
            this.mStandardTableLayoutPanel.Controls.Add(this.lblScheme, 0, 4);
            this.mStandardTableLayoutPanel.Controls.Add(this.mHttpCommandRadioButton, 0, 5);
            this.mStandardTableLayoutPanel.Controls.Add(this.mAuthenticationTypePanel, 0, 15);
            this.mStandardTableLayoutPanel.Controls.Add(this.mLabelAuthenticationType, 0, 13);
            this.mStandardTableLayoutPanel.Controls.Add(this.mHttpsCommandRadioButton, 0, 6);
            this.mStandardTableLayoutPanel.Location = new Point(0, 0);
            this.mStandardTableLayoutPanel.Margin = new Padding(0);
            this.mStandardTableLayoutPanel.Name = "mStandardTableLayoutPanel";
            this.mStandardTableLayoutPanel.Padding = new Padding(3, 6, 3, 3);
            this.mStandardTableLayoutPanel.RowCount = 19;
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.mStandardTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.mStandardTableLayoutPanel.Size = new Size(369, 397);
            this.mStandardTableLayoutPanel.TabIndex = 0;
            // 
            // mHttpCommandRadioButton
            // 
            this.mHttpCommandRadioButton.AutoSize = true;
            this.mHttpCommandRadioButton.Location = new Point(9, 116);
            this.mHttpCommandRadioButton.Margin = new Padding(6, 0, 3, 0);
            this.mHttpCommandRadioButton.Name = "mHttpCommandRadioButton";
            this.mHttpCommandRadioButton.Property = null;
            this.mHttpCommandRadioButton.Size = new Size(45, 17);
            this.mHttpCommandRadioButton.TabIndex = 6;
            this.mHttpCommandRadioButton.TabStop = true;
            this.mHttpCommandRadioButton.Text = "Http";
            this.mHttpCommandRadioButton.TextKey = "lbl.HanaHttpConn.SchemeHttp";
            this.mHttpCommandRadioButton.UseVisualStyleBackColor = true;
            // 
            // mAuthenticationTypePanel
            // 
            this.mAuthenticationTypePanel.Controls.Add(this.mComboBoxAuthenticationType);
            this.mAuthenticationTypePanel.Controls.Add(this.mTooltipImage);
            this.mAuthenticationTypePanel.Location = new Point(9, 314);
            this.mAuthenticationTypePanel.Margin = new Padding(6, 0, 0, 0);
            this.mAuthenticationTypePanel.Name = "mAuthenticationTypePanel";
            this.mAuthenticationTypePanel.Size = new Size(200, 20);
            this.mAuthenticationTypePanel.TabIndex = 23;
            // 
            // mComboBoxAuthenticationType
            // 
            this.mComboBoxAuthenticationType.ControlCommandProcessor = null;
            this.mComboBoxAuthenticationType.DisableCommand = false;
            this.mComboBoxAuthenticationType.Dock = DockStyle.Fill;
            this.mComboBoxAuthenticationType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mComboBoxAuthenticationType.Location = new Point(0, 0);
            this.mComboBoxAuthenticationType.Margin = new Padding(6, 0, 3, 8);
            this.mComboBoxAuthenticationType.Name = "mComboBoxAuthenticationType";
            this.mComboBoxAuthenticationType.Size = new Size(170, 21);
            this.mComboBoxAuthenticationType.TabIndex = 14;
            this.mComboBoxAuthenticationType.TraceSerializingForSelectedItemsOnly = false;
            // 
            // mTooltipImage
            // 
            this.mTooltipImage.BorderColor = Color.Empty;
            this.mTooltipImage.Dock = DockStyle.Right;
            this.mTooltipImage.ImageListKey = "General_Tooltip";
            this.mTooltipImage.Location = new Point(170, 0);
            this.mTooltipImage.Name = "mTooltipImage";
            this.mTooltipImage.Size = new Size(30, 20);
            this.mTooltipImage.TabIndex = 1;
            this.mTooltipImage.TabStop = false;
            this.mTooltipImage.TextKey = "";
            this.mTooltipImage.Visible = false;
            // 
            // mLabelAuthenticationType
            // 
            this.mLabelAuthenticationType.AutoSize = true;
            this.mLabelAuthenticationType.ImageListKey = "";
            this.mLabelAuthenticationType.Location = new Point(6, 301);
            this.mLabelAuthenticationType.Margin = new Padding(3, 5, 3, 0);
            this.mLabelAuthenticationType.Name = "mLabelAuthenticationType";
            this.mLabelAuthenticationType.Size = new Size(102, 13);
            this.mLabelAuthenticationType.TabIndex = 15;
            this.mLabelAuthenticationType.Text = "Authentication Type";
            this.mLabelAuthenticationType.TextKey = "";
            // 
            // mHttpsCommandRadioButton
            // 
            this.mHttpsCommandRadioButton.AutoSize = true;
            this.mHttpsCommandRadioButton.Location = new Point(9, 133);
            this.mHttpsCommandRadioButton.Margin = new Padding(6, 0, 3, 8);
            this.mHttpsCommandRadioButton.Name = "mHttpsCommandRadioButton";
            this.mHttpsCommandRadioButton.Property = null;
            this.mHttpsCommandRadioButton.Size = new Size(50, 17);
            this.mHttpsCommandRadioButton.TabIndex = 10;
            this.mHttpsCommandRadioButton.TabStop = true;
            this.mHttpsCommandRadioButton.Text = "Https";
            this.mHttpsCommandRadioButton.TextKey = "lbl.HanaHttpConn.SchemeHttps";
            this.mHttpsCommandRadioButton.UseVisualStyleBackColor = true;
            // 
            // mProxyServerTabPage
            // 
            this.mProxyServerTabPage.Controls.Add(this.mLblProxyServerUser);
            this.mProxyServerTabPage.Controls.Add(this.mLblProxyPassword);
            this.mProxyServerTabPage.Controls.Add(this.mTxtProxyServerUser);
            this.mProxyServerTabPage.Controls.Add(this.mTxtProxyServerPassword);
            this.mProxyServerTabPage.Controls.Add(this.txtProxyServerPort);
            this.mProxyServerTabPage.Controls.Add(this.txtProxyServer);
            this.mProxyServerTabPage.Controls.Add(this.lblProxyServer);
            this.mProxyServerTabPage.Controls.Add(this.lblProxServerPort);
            this.mProxyServerTabPage.Location = new Point(4, 22);
            this.mProxyServerTabPage.Margin = new Padding(0);
            this.mProxyServerTabPage.Name = "mProxyServerTabPage";
            this.mProxyServerTabPage.Padding = new Padding(3);
            this.mProxyServerTabPage.Size = new Size(366, 464);
            this.mProxyServerTabPage.TabIndex = 1;
            this.mProxyServerTabPage.Text = "ProxyServer";
            this.mProxyServerTabPage.UseVisualStyleBackColor = true;
            // 
            // mLblProxyServerUser
            // 
            this.mLblProxyServerUser.AutoSize = true;
            this.mLblProxyServerUser.ImageListKey = "";
            this.mLblProxyServerUser.Location = new Point(6, 115);
            this.mLblProxyServerUser.Name = "mLblProxyServerUser";
            this.mLblProxyServerUser.Size = new Size(29, 13);
            this.mLblProxyServerUser.TabIndex = 26;
            this.mLblProxyServerUser.Text = "User";
            this.mLblProxyServerUser.TextKey = "";
            // 
            // mLblProxyPassword
            // 
            this.mLblProxyPassword.AutoSize = true;
            this.mLblProxyPassword.ImageListKey = "";
            this.mLblProxyPassword.Location = new Point(6, 169);
            this.mLblProxyPassword.Name = "mLblProxyPassword";
            this.mLblProxyPassword.Size = new Size(53, 13);
            this.mLblProxyPassword.TabIndex = 26;
            this.mLblProxyPassword.Text = "Password";
            this.mLblProxyPassword.TextKey = "";
            // 
            // mTxtProxyServerUser
            // 
            this.mTxtProxyServerUser.BorderColor = Color.Empty;
            this.mTxtProxyServerUser.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.mTxtProxyServerUser.ForeColor = SystemColors.WindowText;
            this.mTxtProxyServerUser.Location = new Point(9, 131);
            this.mTxtProxyServerUser.Name = "mTxtProxyServerUser";
            this.mTxtProxyServerUser.Size = new Size(100, 20);
            this.mTxtProxyServerUser.TabIndex = 25;
            this.mTxtProxyServerUser.TextKey = "";
            // 
            // mTxtProxyServerPassword
            // 
            this.mTxtProxyServerPassword.BorderColor = Color.Empty;
            this.mTxtProxyServerPassword.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.mTxtProxyServerPassword.ForeColor = SystemColors.WindowText;
            this.mTxtProxyServerPassword.Location = new Point(9, 185);
            this.mTxtProxyServerPassword.Name = "mTxtProxyServerPassword";
            this.mTxtProxyServerPassword.Size = new Size(100, 20);
            this.mTxtProxyServerPassword.TabIndex = 25;
            this.mTxtProxyServerPassword.TextKey = "";
            // 
            // txtProxyServerPort
            // 
            this.txtProxyServerPort.BorderColor = Color.Empty;
            this.txtProxyServerPort.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtProxyServerPort.ForeColor = SystemColors.WindowText;
            this.txtProxyServerPort.Location = new Point(9, 75);
            this.txtProxyServerPort.MaxLength = 5;
            this.txtProxyServerPort.MaxLimit = 65535;
            this.txtProxyServerPort.MinLimit = 0;
            this.txtProxyServerPort.Name = "txtProxyServerPort";
            this.txtProxyServerPort.NumberFormat = ((NumberFormatInfo)(resources.GetObject("txtProxyServerPort.NumberFormat")));
            this.txtProxyServerPort.RegularExpressions = ((List<string>)(resources.GetObject("txtProxyServerPort.RegularExpressions")));
            this.txtProxyServerPort.Size = new Size(53, 20);
            this.txtProxyServerPort.TabIndex = 24;
            this.txtProxyServerPort.TextKey = "";
            // 
            // txtProxyServer
            // 
            this.txtProxyServer.BorderColor = Color.Empty;
            this.txtProxyServer.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txtProxyServer.ForeColor = SystemColors.WindowText;
            this.txtProxyServer.Location = new Point(9, 28);
            this.txtProxyServer.Name = "txtProxyServer";
            this.txtProxyServer.Size = new Size(354, 20);
            this.txtProxyServer.TabIndex = 22;
            this.txtProxyServer.TextKey = "";
            // 
            // lblProxyServer
            // 
            this.lblProxyServer.AutoSize = true;
            this.lblProxyServer.ImageListKey = "";
            this.lblProxyServer.Location = new Point(6, 12);
            this.lblProxyServer.Name = "lblProxyServer";
            this.lblProxyServer.Size = new Size(64, 13);
            this.lblProxyServer.TabIndex = 21;
            this.lblProxyServer.Text = "ProxyServer";
            this.lblProxyServer.TextKey = "lbl.HanaHttpConn.ProxyServer";
            // 
            // lblProxServerPort
            // 
            this.lblProxServerPort.AutoSize = true;
            this.lblProxServerPort.ImageListKey = "";
            this.lblProxServerPort.Location = new Point(6, 59);
            this.lblProxServerPort.Name = "lblProxServerPort";
            this.lblProxServerPort.Size = new Size(83, 13);
            this.lblProxServerPort.TabIndex = 23;
            this.lblProxServerPort.Text = "ProxyServerPort";
            this.lblProxServerPort.TextKey = "lbl.HanaHttpConn.ProxyServerPort";
            // 
            // CnHanaHttpConnectionDialog
            // 
            this.AcceptButton = this.mSplitButtonCreate;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.mBtCancel;
            this.ClientSize = new Size(384, 593);
            this.Controls.Add(this.mSplitButtonCreate);
            this.Controls.Add(this.mBtCancel);
            this.Controls.Add(this.mTabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 100);
            this.Name = "CnHanaHttpConnectionDialog";
            this.Padding = new Padding(5);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New HANA Connection";
            this.TextKey = "tit.NewHanaConnection";
            this.mTabControl.ResumeLayout(false);
            this.mGeneralTabPage.ResumeLayout(false);
            this.mGeneralPanel.ResumeLayout(false);
            this.mGeneralPanel.PerformLayout();
            this.mStandardTableLayoutPanel.ResumeLayout(false);
            this.mStandardTableLayoutPanel.PerformLayout();
            this.mAuthenticationTypePanel.ResumeLayout(false);
            ((ISupportInitialize)(this.mComboBoxAuthenticationType)).EndInit();
            ((ISupportInitialize)(this.mTooltipImage)).EndInit();
            this.mProxyServerTabPage.ResumeLayout(false);
            this.mProxyServerTabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
