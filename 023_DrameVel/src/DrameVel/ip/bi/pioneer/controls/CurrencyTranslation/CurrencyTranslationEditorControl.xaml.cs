/*
 * Code-behind for a dialog based on BaseDialog; its constructor only calls InitializeComponent,
 * which builds the dialog's content from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation;
using dramevel.ip.bi.pioneer.common.utils;
using BiControls.Views.Dialogs;

namespace dramevel.ip.bi.pioneer.controls.CurrencyTranslation
{
    /// <summary>
    /// Dialog for the currency translation editor
    /// </summary>
    public partial class CurrencyTranslationEditorControl : BaseDialog
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CurrencyTranslationEditorControl()
        {
            InitializeComponent();
        }
    }
}
