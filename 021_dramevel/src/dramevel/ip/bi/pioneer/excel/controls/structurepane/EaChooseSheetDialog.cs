/*
 * Lets the user pick one sheet name from a drop-down list and returns the pick through
 * ResultValue. The caller sets Values and StartValue, calls Inititialize to fill the list and
 * preselect StartValue, then shows the dialog. OK stays disabled until the selection differs from
 * StartValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    public partial class EaChooseSheetDialog : CnBaseDialog
    {
        #region Variables

        private string mResultValue;

        private string mStartValue;

        private List<string> mValues;

        #endregion

        #region Constructor

        public EaChooseSheetDialog()
        {
            InitializeComponent();
        }

        #endregion


        #region Properties

        public string ResultValue
        {
            get { return mResultValue; }
            set { mResultValue = value; }
        }

        public string StartValue
        {
            get { return mStartValue; }
            set { mStartValue = value; }
        }

        public List<string> Values
        {
            get { return mValues; }
            set { mValues = value; }
        }

        #endregion

        #region Events

        private void CnPropertyChangeControl_Load(object sender, EventArgs e)
        {
            mSheetsComboBox.Focus();

            CrSession.Instance.MessageUi.Show();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Values must be set beforehand, because a null list makes the loop throw. Calling this
        /// method twice adds the entries again.
        /// </summary>
        public void Inititialize()
        {
            foreach (string lValue in Values)
            {
                mSheetsComboBox.Items.Add(lValue);
            }

            // Selecting the start entry raises SelectedValueChanged, which copies it into
            // mResultValue; the next line then turns OK off in any case.
            mSheetsComboBox.SelectedItem = mStartValue;

            mOkButton.Enabled = false;
        }

        #endregion

        private void OkButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void mSheetsComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // For example, with StartValue "Sheet1", picking "Sheet2" enables OK, and picking
            // "Sheet1" again disables it.
            mResultValue = (string)mSheetsComboBox.SelectedItem;

            if (mResultValue == mStartValue)
            {
                mOkButton.Enabled = false;
            }
            else
            {
                mOkButton.Enabled = true;
            }
        }
    }
}
