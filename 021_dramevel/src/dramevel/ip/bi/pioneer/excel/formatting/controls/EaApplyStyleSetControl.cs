namespace dramevel.ip.bi.pioneer.excel.formatting.controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using dramevel.ip.bi.pioneer.common.exceptions;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.controls.UIFramework;

    /// <summary>
    /// Dialog which enables you to apply / delete style sets
    /// </summary>
    public partial class EaApplyStyleSetControl : CnBaseDialog
    {
        /// <summary>
        /// Both options default to on and are read only in the Load handler, so their setters take
        /// effect only when called before the dialog is shown.
        /// </summary>
        private bool mIncludeSapStandardStyle = true;
        private bool mShowAsDefaultCheckBox = true;
        private EaStylesManager mStylesManager;
        private List<EaStyleSet> mDisplayedStyle;
        /// <summary>
        /// Stays -1 until the user picks an entry, and the OK handler refuses to close while it is
        /// -1.
        /// </summary>
        private int mSelectionIndex = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        public EaApplyStyleSetControl()
        {
            this.InitializeComponent();
            this.InitTexts();
        }


        /// <summary>
        /// initializes the local variables for internationalization
        /// </summary>
        private void InitTexts()
        {
            mLblGridTitle.Text = CoLanguageOptions.GetLocalizedText("lbl.xl.dlg.AplyStyl.Titl", "Style Set");
            mcbxSetAsDefault.Text = CoLanguageOptions.GetLocalizedText("chk.xl.dlg.AplyStyl.Setd", "Set as Default");
            mbtnOk.Text = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            mbtnCancel.Text = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
        }

        /// <summary>
        /// sets the styles manager that provides the style sets
        /// </summary>
        /// <param name="iStylesManager">Styles Manager instance</param>
        public void SetStylesManager(EaStylesManager iStylesManager)
        {
            // The Load handler dereferences the manager, so a non-null instance must be set before
            // the dialog is shown.
            if (iStylesManager == null)
            {
                CoArgumentNullException lEx = new CoArgumentNullException(
                    105023,
                    "iEaStylesManager");
                CoLogger.Write(
                lEx,
                CoLogger.Severity.Error,
                null);
                throw lEx;
            }

            this.mStylesManager = iStylesManager;
        }

        /// <summary>
        /// sets whether the standard style sets are listed
        /// </summary>
        /// <param name="iValue">Value of boolean flag</param>
        public void SetIncludeSapStyles(
            bool iValue)
        {
            this.mIncludeSapStandardStyle = iValue;
        }

        /// <summary>
        /// sets whether the Set as Default check box is shown
        /// </summary>
        /// <param name="iValue">Value of boolean flag</param>
        public void SetShowAsDefaultCheckBox(
            bool iValue)
        {
            this.mShowAsDefaultCheckBox = iValue;
        }

        /// <summary>
        /// Returns the currently selected Style
        /// </summary>       
        public EaStyleSet GetSelectedStyleSetName()
        {
            EaStyleSet lEaResult = null;
            // if any selection available
            if (mlvStyles.SelectedIndex > -1)
            {
                // This works because the combo box items are added in the same order as
                // mDisplayedStyle, so both share the same indexes.
                lEaResult = this.mDisplayedStyle[mlvStyles.SelectedIndex];
            }

            return lEaResult;
        }

        /// <summary>
        /// event handler
        /// </summary>
        private void EaApplyStyleSetControl_Load(
            object sender,
            EventArgs e)
        {
            mcbxSetAsDefault.Visible = this.mShowAsDefaultCheckBox;

            // initialize the combobox with the style sets
            EaStyleSet lEaDefaultStyle = this.mStylesManager.GetDefaultStyleSet();
            // The list and the combo box are rebuilt together on every load to keep their indexes
            // aligned.
            mlvStyles.Items.Clear();
            this.mDisplayedStyle = new List<EaStyleSet>();

            // Standard sets come first, then user sets. Entries with a null or empty name are left
            // out of both.
            if (this.mIncludeSapStandardStyle == true)
            {
                foreach (EaStyleSet lSapStyle in
                    this.mStylesManager.GetSapStandardStyleSets())
                {
                    if (string.IsNullOrEmpty(lSapStyle.Name) == false)
                    {
                        this.mDisplayedStyle.Add(lSapStyle);
                    }
                }
            }

            foreach (EaStyleSet lUserStyle in
                    this.mStylesManager.GetUserStyleSets())
            {
                if (string.IsNullOrEmpty(lUserStyle.Name) == false)
                {
                    this.mDisplayedStyle.Add(lUserStyle);
                }
            }

            foreach (EaStyleSet lEaStyleSet in
                    this.mDisplayedStyle)
            {
                // When there is no default set, no entry is marked.
                if (lEaDefaultStyle != null &&
                    lEaDefaultStyle.Equals(lEaStyleSet))
                {
                    // Here the displayed text differs from the set name, for example "Corporate
                    // (Default)", so the selection must be read through mDisplayedStyle and not
                    // from the item text.
                    this.mlvStyles.Items.Add(
                        CoLanguageOptions.GetLocalizedText(
                                            "chk.xl.dlg.AplyStyl.name",
                                            "{0} (Default)",
                                            lEaStyleSet.Name));
                }
                else
                {
                    this.mlvStyles.Items.Add(lEaStyleSet.Name);
                }
            }
        }

        /// <summary>
        /// event handler
        /// </summary>
        private void mbtnOk_Click(
            object sender,
            EventArgs e)
        {
            // check if value has been selected
            if (this.mSelectionIndex == -1)
            {
                // The dialog stays open because the OK button has no DialogResult of its own.
                MessageBox.Show(
                    CoLanguageOptions.GetLocalizedText(
                                        "msg.xl.sty.selectStySet",
                                        "No Style Set Selected"));
                return;
            }

            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns boolean value for the Set as Default checkbox
        /// If its true the selected style set will be saved as user setting
        /// </summary>
        /// <returns>Boolean preference</returns>
        public bool SetAsDefault()
        {
            return this.mcbxSetAsDefault.Checked;
        }

        /// <summary>
        /// event handler
        /// </summary>
        private void mbtnCancel_Click(
            object sender,
            EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void mlvStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.mSelectionIndex = mlvStyles.SelectedIndex;
        }
    }
}
