using dramevel.ip.bi.@base.dialog;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.member;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.formatting.richtextbox;
using dramevel.ip.bi.@base;
using System.Windows.Markup;
using dramevel.ip.bi.bics.dataaccess.consumer.common;
using dramevel.ip.bi.@base.com;
using dramevel.ip.bi.@base.application.structure.member;
using System.Windows.Controls;
using dramevel.ip.bi.bics.dataaccess.consumer.doa.model;

namespace BiExcelBase.controls.SAPTableDesign
{
    /// <summary>
    /// Interaction logic for EaMemberSelector.xaml
    /// </summary>
    public partial class EaMemberSelector : UserControl
    {
        /// <summary>
        /// Loads the XAML; the dimension label, selection text and buttons are filled elsewhere.
        /// </summary>
        public EaMemberSelector()
        {
            InitializeComponent();
        }
    }
}
