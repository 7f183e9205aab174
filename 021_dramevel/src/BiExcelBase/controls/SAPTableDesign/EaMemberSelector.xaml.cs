/*
 * Code-behind for a member selector user control; it only loads its XAML layout and adds no logic
 * of its own.
 */
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.@base;
using System.Windows.Markup;
using System.Windows.Controls;

namespace BiExcelBase.controls.SAPTableDesign
{
    /// <summary>
    /// Interaction logic for EaMemberSelector.xaml
    /// </summary>
    public partial class EaMemberSelector : UserControl
    {
        public EaMemberSelector()
        {
            InitializeComponent();
        }
    }
}
