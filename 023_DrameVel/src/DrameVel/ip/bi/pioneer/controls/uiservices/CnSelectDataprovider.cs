/*
 * Modal dialog that lists data providers by display description in a drop-down list and reports
 * the key of the one chosen. The constructor copies the providers into mDataProviderList, and the
 * Load handler fills the combo box in the same order, so a combo index maps directly to a list
 * position in GetSelectedprovider. Button clicks run CallOkHandler or CallCancelHandler between
 * CallbackStart and a CallBackCount decrement, and OKHandler or CancelHandler then set the
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.controls.uiservices
{
    /// <summary>
    /// Select dataprovider
    /// </summary>
    public partial class CnSelectDataprovider : CnBaseDialog, ICnCommandEnabledDialog
    {
        /// <summary>
        /// Kept in the order received, because combo box indices are read back as positions in this
        /// list.
        /// </summary>
        List<ICrDataProvider> mDataProviderList = new List<ICrDataProvider>();
        /// <summary>
        /// constructor 
        /// </summary>
        public CnSelectDataprovider(CrDataProviderManager iDataProviderManager) : this(iDataProviderManager as IEnumerable<ICrDataProvider>)
        {
        }
        public CnSelectDataprovider(IEnumerable<ICrDataProvider> iDataProviders)
        {
            // The controls must exist before the localized texts below overwrite the label and
            // button texts set by InitializeComponent.
            InitializeComponent();
            InitializeCommandInfrastructure();

            foreach (ICrDataProvider dataProvider in iDataProviders)
            {
                mDataProviderList.Add(dataProvider);
            }

            mLabel.Text = CoLanguageOptions.GetLocalizedText("lbl.xl.dlg.ds.title", "Data Source") + ":";
            mBtnOk.Text = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            mBtCancel.Text = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
        }

        /// <summary>
        /// Clears the items before filling them, so loading again does not duplicate entries. The
        /// first item is preselected when any exist, and an empty list leaves SelectedIndex at -1.
        /// </summary>
        private void SelectDataSource_Load(object sender, EventArgs e)
        {

            mCbxDataSources.Items.Clear();
            foreach (var dataProvider in mDataProviderList)
            {
                mCbxDataSources.Items.Add(dataProvider.DisplayDescription);
            }
            if (mCbxDataSources.Items.Count > 0)
                mCbxDataSources.SelectedIndex = 0;

        }


        /// <summary>
        /// The CallBackCount decrement in finally runs whether or not the handler throws, and
        /// exceptions go to ProcessUnhandledException instead of escaping the click event.
        /// </summary>
        private void mBtnOk_Click(object sender, EventArgs e)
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
        /// Returns null when nothing is selected; otherwise it returns the key of the provider at
        /// the same index, so a selected index of 1 yields mDataProviderList[1].Key.StringValue.
        /// </summary>
        public string GetSelectedprovider()
        {
            string key = null;
            if (mCbxDataSources.SelectedIndex > -1)
                key = mDataProviderList[mCbxDataSources.SelectedIndex].Key.StringValue;

            return key;
        }




        #region CnCommandInfrastructure
        public void OKHandler()
        {
            // When text is present without a selection, it looks for an item with exactly that
            // text and selects it. The result is OK even when no item matches, so
            // GetSelectedprovider can still return null after OK.
            if (mCbxDataSources.SelectedIndex == -1 && !string.IsNullOrEmpty(mCbxDataSources.Text))
            {
                string selectedValue = mCbxDataSources.Text;
                var index = mCbxDataSources.FindStringExact(selectedValue);
                if (index != -1)
                {
                    mCbxDataSources.SelectedIndex = index;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        public void CancelHandler()
        {
            this.DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// name of the command processor
        /// </summary>
        public string CommandProcessorName
        {
            // Fixed name that identifies this dialog's command processor.
            get { return "SelectDataProvider"; }
        }

        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor,
            CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }
        #endregion
    }
}
