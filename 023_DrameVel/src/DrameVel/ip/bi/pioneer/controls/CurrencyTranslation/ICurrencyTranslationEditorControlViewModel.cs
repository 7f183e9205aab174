/*
 * Defines the view model of a currency translation dialog: captions, OK and Cancel commands, a
 * currency combo box fed by a list of target currencies, a translation mode combo box, and a
 * default-translation check box whose enablement, checked state and visibility are separate
 * properties.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace dramevel.ip.bi.pioneer.controls.CurrencyTranslation
{
    internal interface ICurrencyTranslationEditorControlViewModel
    {
        string DialogTitle { get; }

        string LabelCurrencyText { get; }

        string LabelCurrencyTranslationText { get; }

        string ApplyDefaultTranslationCheckboxText { get; }

        ICommand OkCommand { get; }

        ICommand CancelCommand { get; }

        string OkButtonText { get; }

        string CancelButtonText { get; }

        bool ComboCurrencyEnabled { get; }

        CrTargetCurrency ComboCurrencySelectedValue { get; set; }

        List<CrTargetCurrency> ComboCurrencyItems { get; }

        CrCurrencyTranslationMode ComboCurrencyTranslationSelectedValue { get; set; }

        /// <summary>
        /// Observable, unlike the currency list, so a bound combo box follows additions and
        /// removals.
        /// </summary>
        ObservableCollection<CrCurrencyTranslationMode> ComboCurrencyTranslationItems { get; }

        bool ApplyDefaultTranslationCheckboxEnabled { get; set; }

        bool ApplyDefaultTranslationCheckboxChecked { get; set; }

        bool ApplyDefaultTranslationVisible { get; }
    }
}
