/*
 * Fills a context menu with one entry per data provider of the model application, skipping
 * providers that report themselves as selectors, and checks the entry of a given provider. Each
 * entry's Name holds the provider's key string, and RefreshCheckmarks uses it to look the provider
 * up again. BuildDataSourceEntries must therefore run before RefreshCheckmarks has anything to
 * mark.
 */
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    public class EaDataSourcesMenuStrip : CnContextMenuStrip
    {
        private CrModelApplication mModelApplication;
        private ICrDataProvider mSelectedDataSourceUsage;

        public EaDataSourcesMenuStrip(CrModelApplication iModelApp)
        {
            mModelApplication = iModelApp;
            InitializeComponent();
        }

        public ICrDataProvider SelectedDataSourceUsage
        {
            get
            {
                return mSelectedDataSourceUsage;
            }
            set
            {
                mSelectedDataSourceUsage = value;
            }
        }

        private void InitializeComponent()
        {
        }

        public void BuildDataSourceEntries()
        {
            // Clearing first keeps entries from doubling when the menu is rebuilt for a changed
            // provider list.
            Items.Clear();
            foreach (ICrDataProvider dataProvider in mModelApplication.DataProviderManager)
            {
                if (!dataProvider.IsSelector())
                {
                    CnToolStripMenuItem newEntry = new CnToolStripMenuItem();
                    // The key string is the link back to the provider in RefreshCheckmarks.
                    newEntry.Name = dataProvider.Key.StringValue;
                    newEntry.Text = dataProvider.GetDescriptionWithKey();
                    newEntry.Enabled = true;
                    Items.Add(newEntry);
                }
            }
        }

        public void RefreshCheckmarks(ICrDataProvider iDp)
        {
            foreach (CnToolStripMenuItem mi in Items)
            {
                ICrDataProvider dp = mModelApplication.DataProviderManager.GetDataProvider(mi.Name);
                // Providers are compared by reference, and a null argument leaves every entry
                // unchecked.
                if (iDp != null && iDp == dp)
                    mi.Checked = true;
                else
                    mi.Checked = false;
            }
        }
    }
}
