namespace dramevel.ip.bi.pioneer.excel.formatting.controls
{
    using System;
    using System.Windows.Forms;

    using dramevel.ip.bi.pioneer.common.exceptions;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.controls.UIFramework;

    /// <summary>
    /// displays a dialog for saving a style set with the user chosen name.
    /// </summary>
    public partial class EaSaveStyleSetControl : CnBaseDialog
    {
        private EaStylesManager mStylesManager;

        /// <summary>
        /// Constructor
        /// </summary>
        public EaSaveStyleSetControl()
        {
            this.InitializeComponent();

            this.Text = CoLanguageOptions.GetLocalizedText("tit.xl.style.savestlset", "Save Style Set");
            this.mCbxSetAsDefault.Text = CoLanguageOptions.GetLocalizedText("chk.xl.dlg.AplyStyl.Setd", "Set as Default");
            this.mlblName.Text = CoLanguageOptions.GetLocalizedText("lbl.xl.dlg.SaveStyl.name", "Style Set Name");
        }

        /// <summary>
        /// Sets the styles manager.
        /// </summary>
        /// <param name="iEaStylesManager">The styles manager.</param>
        public void SetStylesManager(EaStylesManager iEaStylesManager)
        {
            // SetStyleSetName and the OK handler both dereference the manager, so it must be set
            // before either runs.
            if (iEaStylesManager == null)
            {
                CoArgumentNullException lEx = new CoArgumentNullException(
                    105024);
                CoLogger.Write(
                lEx,
                CoLogger.Severity.Error,
                null);
                throw lEx;
            }

            this.mStylesManager = iEaStylesManager;
        }

        /// <summary>
        /// returns the selected style set name.
        /// </summary>
        public string GetStyleSetName()
        {
            return this.mTxtStyleName.Text;
        }

        /// <summary>
        /// sets the style set name displayed when the dialog opens.
        /// </summary>
        public void SetStyleSetName(string iStyleSetName)
        {
            // The box is cleared first so that a null or empty name leaves it empty.
            this.mTxtStyleName.Text = "";

            if (!string.IsNullOrEmpty(iStyleSetName))
            {
                // if no standard style set with this name is available
                if (this.mStylesManager.GetSapStyleSet(iStyleSetName) == null)
                {
                    this.mTxtStyleName.Text = iStyleSetName;
                }
                else
                {
                    // else the name will be chosen iteratively starting with 1 and checking till an available
                    // name is found( maximum 100 )
                    int lCount = 1;
                    for (;
                         lCount < 100;
                         lCount++)
                    {
                        // The number is appended as text, so "Report" becomes "Report1", "Report2"
                        // and so on, up to "Report99".
                        String lProposedName = iStyleSetName + lCount;

                        // Only user sets are checked for the numbered variant, and the first free
                        // one is taken.
                        if (this.mStylesManager.GetUserStyleSet(lProposedName) == null)
                        {
                            this.mTxtStyleName.Text = lProposedName;
                            break;
                        }
                    }

                    if (lCount > 100)      // if not available then the original name with 1 appended is chosen
                    {
                        this.mTxtStyleName.Text = iStyleSetName + 1;
                    }
                }
            }
        }

        /// <summary>
        /// returns true or false if the user has opted for set as default check box
        /// </summary>
        public bool SetAsDefault()
        {
            return this.mCbxSetAsDefault.Checked;
        }

        /// <summary>
        /// Handles the Load event of the EaSaveStyleSetControl control.
        /// </summary>
        private void EaSaveStyleSetControl_Load(object sender, EventArgs e)
        {
            // Focus goes to the name box so the user can type at once.
            this.mTxtStyleName.Focus();
        }

        /// <summary>
        /// Handles the Click event of the mBtnOk control.
        /// </summary>
        private void mBtnOk_Click(object sender, EventArgs e)
        {
            // The checks run in order: empty name, clash with a standard set, then clash with a
            // user set. Each failure returns focus to the name box and leaves the dialog open,
            // since the OK button has no DialogResult of its own.
            if (string.IsNullOrEmpty(mTxtStyleName.Text))
            {
                string lMsgNameEmpty = CoLanguageOptions.GetLocalizedText("msg.xl.sty.empStyName", "Style Set Name is empty");
                string lCapConfirmStyle = CoLanguageOptions.GetLocalizedText("tit.xl.sty.saveconfirm", "Confirm Save");
                MessageBox.Show(lMsgNameEmpty, lCapConfirmStyle);
                mTxtStyleName.Focus();
                return;
            }

            // Check whether the user is overwriting a standard style
            EaStyleSet lEaSapStyleSet = this.mStylesManager.GetSapStyleSet(mTxtStyleName.Text);
            // A standard set can never be overwritten, so this is a hard error with no option to
            // continue.
            if (lEaSapStyleSet != null)
            {
                string lMsgSapStyleOverwriteInvalid = CoLanguageOptions.GetLocalizedText(
                    "msg.xl.stys.apl.usesapna",
                    "Style name '{0}' is already used by SAP Style Sets",
                    mTxtStyleName.Text);
                string lMsgError = CoLanguageOptions.GetLocalizedText(
                    "lbl.xl.fo.dynmsg.err",
                    "Error");
                MessageBox.Show(
                    this,
                    lMsgSapStyleOverwriteInvalid,
                    lMsgError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                mTxtStyleName.Focus();
                return;
            }

            EaStyleSet lEaUserStyleSet = this.mStylesManager.GetUserStyleSet(mTxtStyleName.Text);
            // An existing user set may be replaced, but only after the user confirms with OK.
            if (lEaUserStyleSet != null)
            {
                // Style set already exists
                string lMsgStyleAlreadyExists = CoLanguageOptions.GetLocalizedText(
                    "msg.xl.sty.alreadyExists",
                    "{0} style set already exists. Do you want to replace it?",
                    mTxtStyleName.Text);
                string lCapConfirmSave = CoLanguageOptions.GetLocalizedText("tit.xl.sty.saveconfirm", "Confirm Save");
                DialogResult lErgDR = MessageBox.Show(lMsgStyleAlreadyExists, lCapConfirmSave, MessageBoxButtons.OKCancel);
                if (lErgDR != DialogResult.OK)
                {
                    mTxtStyleName.Focus();
                    return;                    
                }
            }

            // This is reached only with a non-empty name that clashes with no standard set, and
            // either matches no user set or the overwrite was confirmed.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles the Click event of the mBtnCancel control.
        /// </summary>
        private void mBtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
