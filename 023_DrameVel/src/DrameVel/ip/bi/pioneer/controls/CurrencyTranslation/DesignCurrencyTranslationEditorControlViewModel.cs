/*
 * Provides the currency conversion editor's bindable properties with no query view, command
 * processor or dialog service behind them. Labels use the same localization keys and fallback
 * texts as CurrencyTranslationEditorControlViewModel. The two lists start empty and the selections
 * null. Selection setters simply store values, with no change handling, commands or validation.
 */
namespace dramevel.ip.bi.pioneer.controls.CurrencyTranslation
{
    #region

    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.controls.commands;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.excel.utils;
    using dramevel.ip.bi.pioneer.excel.utils.Tracing;
    using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
    using DrameVel.Cof.FrameworkExt.UI.ViewModels;
    using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
    #endregion
    internal class DesignCurrencyTranslationEditorControlViewModel : CloseableViewModel, ICurrencyTranslationEditorControlViewModel
    {
        #region Fields
        #endregion

        #region ICurrencyTranslationEditorControlViewModel

        /// <summary>
        /// Each text getter looks the text up again on every read, whereas the command-based view
        /// model reads it once in its constructor.
        /// </summary>
        public string DialogTitle
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("lbl.CurrencyConversion", "Currency Conversion");
            }
        }

        public string LabelCurrencyText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("lbl.Currency", "Target Currency");
            }
        }

        public string LabelCurrencyTranslationText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("lbl.CurrencyConversionType", "Currency Conversion Type");
            }
        }

        public string ApplyDefaultTranslationCheckboxText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("chk.CurrencyDefaultTranslation", "Consider Currency Translation from Query Definition");
            }
        }

        /// <summary>
        /// Nothing assigns either command, so both stay null.
        /// </summary>
        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public string OkButtonText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            }
        }

        public string CancelButtonText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
            }
        }
        #endregion //ICurrencyTranslationEditorControlViewModel
        #region DialogViewModel

        /// <summary>
        /// The private setter is never called, so this reads false, unlike the command-based view
        /// model, whose field starts true.
        /// </summary>
        public bool ComboCurrencyEnabled
        {
            get;
            private set;
        }

        public CrTargetCurrency ComboCurrencySelectedValue
        {
            get;
            set;
        }

        public List<CrTargetCurrency> ComboCurrencyItems
        {
            get;
            private set;
        }

        public CrCurrencyTranslationMode ComboCurrencyTranslationSelectedValue
        {
            get;
            set;
        }

        public ObservableCollection<CrCurrencyTranslationMode> ComboCurrencyTranslationItems
        {
            get;
            private set;
        }

        public bool ApplyDefaultTranslationCheckboxEnabled
        {
            get;
            set;
        }

        public bool ApplyDefaultTranslationCheckboxChecked
        {
            get;
            set;
        }

        /// <summary>
        /// Always true, with no configuration lookup.
        /// </summary>
        public bool ApplyDefaultTranslationVisible { get { return true; } }
        #endregion

        #region Constructor

        /// <summary>
        /// Both lists stay empty, without the empty first entries that the command-based view model
        /// adds.
        /// </summary>
        public DesignCurrencyTranslationEditorControlViewModel()
        {
            ComboCurrencySelectedValue = null;
            ComboCurrencyTranslationSelectedValue = null;
            ComboCurrencyItems = new List<CrTargetCurrency>();
            ComboCurrencyTranslationItems = new ObservableCollection<CrCurrencyTranslationMode>();
        }
        #endregion //Constructor
    }
}
