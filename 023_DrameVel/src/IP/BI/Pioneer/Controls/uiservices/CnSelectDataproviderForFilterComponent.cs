/*
 * Shows a modal choice of data providers: the providers are copied into a list, their display
 * descriptions fill the combo box in the same order on load, and the first entry is preselected.
 * OK and Cancel clicks run inside a session callback scope and reach OKHandler or CancelHandler,
 * which set DialogResult to close the dialog. After it closes, the caller reads the chosen
 * provider's key from GetSelectedprovider and the checkbox state from ApplyFilterToAllDatasources.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;



namespace dramevel.ip.bi.pioneer.controls.uiservices
{
    public partial class CnSelectDataproviderForFilterComponent : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
    {
        /// <summary>
        /// Combo box item positions match positions in this list, so GetSelectedprovider can map a
        /// selected index straight to a provider.
        /// </summary>
        List<ICrDataProvider> mDataProviderList = new List<ICrDataProvider>();

        /// <summary>
        /// The explicit cast lets this constructor reuse the sequence-based one, and it throws if
        /// the manager does not implement the enumerable interface.
        /// </summary>
        public CnSelectDataproviderForFilterComponent(CrDataProviderManager iDataProviderManager) : this((IEnumerable<ICrDataProvider>)iDataProviderManager){}
        
        public CnSelectDataproviderForFilterComponent(IEnumerable<ICrDataProvider> iDataProviders) :  base()
        {
            InitializeComponent();
            InitializeCommandInfrastructure();

            // The dialog keeps its own list, so later changes to the passed sequence don't shift
            // the index mapping.
            foreach (ICrDataProvider tem in iDataProviders) { mDataProviderList.Add(tem); }
            mLabel.Text = CoLanguageOptions.GetLocalizedText("lbl.xl.dlg.ds.title", "Data Source", new object[0]) + ":";
            mBtnOk.Text = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK", new object[0]);
            mBtCancel.Text = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel", new object[0]);
        }

        private void SelectDataSource_Load(object sender, System.EventArgs e)
        {
            mCbxDataSources.Items.Clear();
            foreach (ICrDataProvider item in mDataProviderList) mCbxDataSources.Items.Add(item.DisplayDescription);
            // Preselecting the first provider means pressing OK without touching the combo box
            // still yields a key.
            mCbxDataSources.SelectedIndex = 0;
        }

        private void mBtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The decrement in finally runs even when the handler throws, so it always
                // balances this call.
                CnSession.Instance.CallbackStart();
                CallOkHandler();

            }
            catch (Exception UnhandledException)
            {
                ProcessUnhandledException(UnhandledException);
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
            catch (Exception UnhandledException)
            {
                ProcessUnhandledException(UnhandledException);
            }
            finally
            {
                CnSession.Instance.CallBackCount--;
            }
        }

        public string GetSelectedprovider()
        {
            string selectedDataProviderKey = null;
            if(mCbxDataSources.SelectedIndex > -1)
            {
                // Example: SelectedIndex 2 returns the third provider's key string. With no
                // selection the result stays null.
                selectedDataProviderKey = mDataProviderList[mCbxDataSources.SelectedIndex].Key.StringValue;
            }
            return selectedDataProviderKey;
        }

        #region ICnCommandEnabledDialog Members
        public void OKHandler()
        {
            // When you have autocomplete enabled and you type the name of the data source and do not
            // press enter or anything else, the mCbxDataSources.SelectedIndex will be -1 when in
            // fact there is some text there selected. The next line checks the value in the field
            // selects it in the combobox.
            if (mCbxDataSources.SelectedIndex == -1 && !string.IsNullOrEmpty(mCbxDataSources.Text))
            {
                string dataSourceName = mCbxDataSources.Text;
                // This matches the typed text exactly against the item texts, and a partial match
                // leaves the selection at -1.
                int index = mCbxDataSources.FindStringExact(dataSourceName);
                if (index != -1)
                    mCbxDataSources.SelectedIndex = index;
            }
            // Setting DialogResult on a modal form closes it.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        public void CancelHandler()
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region ICnCommandEnabledControl Members

        public string CommandProcessorName
        {
            // This is the fixed name under which this dialog identifies itself as a
            // command-enabled control.
            get { return "SelectDataProvider"; }
        }

        #endregion

        public bool ApplyFilterToAllDatasources {
            // This reads the checkbox directly, so the value reflects the last user choice or the
            // last value set.
            get { return mChkboxApplyToAllDatasources.Checked; }
            set { mChkboxApplyToAllDatasources.Checked = value; }
        }

        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {}
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {}
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {}
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {}
    }
}
