/*
 * Backs the currency conversion dialog. It loads a query view's target currencies and conversion
 * modes into two combo lists, keeps the two selections consistent with each other, and on OK
 * copies them into TargetCurrency and CurrencyTranslationMode. A selection or checkbox setter does
 * not store its value itself. SetPropertyValue sends the property name and the value's ToString
 * through CurrencyTranslationPropertyNameValueCommand, and ProcessingFinishedHandler maps the
 * string back, stores it in the property bag and raises PropertyChanged. The two _perform flags
 * keep the currency and mode handlers from triggering each other.
 */
namespace dramevel.ip.bi.pioneer.controls.CurrencyTranslation
{
    #region
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Input;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.controls.ViewModels;
    using dramevel.ip.bi.pioneer.controls.commands;
    using dramevel.ip.bi.pioneer.controls.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.excel.utils.Tracing;
    using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
    using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
    using GalaSoft.MvvmLight.CommandWpf;
    using static dramevel.ip.bi.pioneer.common.commands.CoProcessingFinishedEventArgs;
    using IQvCurrencyTranslationSetting =
    bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationSetting;
    using IQvTargetCurrency = bics.dataaccess.consumer.queryview.currencytranslation.IQvTargetCurrency;
    #endregion

    public class CurrencyTranslationEditorControlViewModel : CloseableViewModel, ICurrencyTranslationEditorControlViewModel, ITraceableViewModel, ITraceableDialogServiceUser, ICnCommandEnabledDialog, ICnCommandEnabledControl, IDisposable, ISupportDialogResult
    {
        #region Fields

        /// <summary>
        /// Created by SetTraceableDialogService in the constructor and disposed and cleared in
        /// Dispose. The OK and Cancel commands are routed through it.
        /// </summary>
        private CnTraceableDialogService mTraceableDialogService;
        private CrQueryView mQueryView;

        /// <summary>
        /// Holds the bag-backed property values keyed by property name. It is written only in
        /// ProcessingFinishedHandler, so a setter's new value becomes readable only once the
        /// command it issued has been processed.
        /// </summary>
        private readonly Dictionary<string, object> _propertyBag = new Dictionary<string, object>();
        
        private bool _applyDefaultTranslationVisible;
        private bool _okButtonEnabled;
        /// <summary>
        /// Starts enabled. Init disables it when the setting offers no default translation.
        /// </summary>
        private bool _applyDefaultTranslationCheckboxEnabled = true;
        /// <summary>
        /// While false, setting ComboCurrencySelectedValue skips ComboCurrencySelectedValueChanged.
        /// ComboCurrencyTranslationSelectedValueChanged clears it so that moving the currency to
        /// match a mode does not reload the mode list.
        /// </summary>
        private bool _performComboCurrencySelectedValueChangedHandler = true;
        /// <summary>
        /// While false, setting ComboCurrencyTranslationSelectedValue skips
        /// ComboCurrencyTranslationSelectedValueChanged. It is cleared while the mode list is
        /// rebuilt and its first entry selected.
        /// </summary>
        private bool _performComboCurrencyTranslationSelectedValueChangedHandler = true;
        /// <summary>
        /// Starts unlocked. It is locked whenever the selected mode has a fixed target currency.
        /// </summary>
        private bool _comboCurrencyEnabled = true;

        #endregion


        #region Constructor


        public CurrencyTranslationEditorControlViewModel(CrQueryView iQueryView)
        {
            // Called before Init, whose selection setters issue commands through
            // ControlCommandProcessor.
            SetTraceableDialogService(new CnTraceableDialogService(this));

            ComboCurrencyTranslationItems = new ObservableCollection<CrCurrencyTranslationMode>();
            ComboCurrencyItems = new List<CrTargetCurrency>();

            DialogTitle = CoLanguageOptions.GetLocalizedText("lbl.CurrencyConversion", "Currency Conversion");
            LabelCurrencyText = CoLanguageOptions.GetLocalizedText("lbl.Currency", "Target Currency");
            LabelCurrencyTranslationText = CoLanguageOptions.GetLocalizedText("lbl.CurrencyConversionType", "Currency Conversion Type");
            ApplyDefaultTranslationCheckboxText = CoLanguageOptions.GetLocalizedText("chk.CurrencyDefaultTranslation", "Consider Currency Translation from Query Definition");
            OkButtonText = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            CancelButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");

            var lConfiguration = new common.Configuration.UtilitiesConfiguration();
            // The default-translation checkbox is shown only when the BexAdvancedMode setting is
            // on. Whether it is enabled is decided separately in Init.
            ApplyDefaultTranslationVisible = lConfiguration.BexAdvancedMode.Value;

            Init(iQueryView);
        }

        #endregion

        #region CurrencyTranslationEditorControlViewModel

        /// <summary>
        /// Fills both lists from the query view's currency translation setting and preselects the
        /// entries matching the translation currently set on it. If the query view, its inner
        /// QueryView or the setting is null, it returns early and both lists stay empty, so
        /// DoValidation returns false.
        /// </summary>
        private void Init(CrQueryView iQueryView)
        {
            mQueryView = iQueryView;

            if (mQueryView == null || mQueryView.QueryView == null)
            {
                return;
            }

            IQvCurrencyTranslationSetting lCurrTransSet = mQueryView.QueryView.getCurrencyTranslationSetting();

            IQvTargetCurrency lCurrency = null;
            IQvCurrencyTranslationMode lCurrencyTranslationMode = null;

            if (lCurrTransSet == null)
            {
                return;
            }

            var lCurrTrans = lCurrTransSet.getTranslation();

            if (lCurrTrans != null)
            {
                lCurrency = lCurrTrans.getTargetCurrency();
                lCurrencyTranslationMode = lCurrTrans.getMode();
                
                // With an existing translation, the mode list holds only the modes offered for its
                // target currency. Without one, the else branch loads every mode.
                InitCurrencies();
                InitCurrencyTranslations(lCurrency);

                if (lCurrencyTranslationMode.hasFixTargetCurrency())
                {
                    // A mode with a fixed target currency decides the currency itself, so the
                    // currency combo is locked.
                    ComboCurrencyEnabled = false;
                }
            } 
            else
            {
                InitCurrencies();
                InitCurrencyTranslations(null);
            }


            if (ComboCurrencyItems.Count > 0)
            {
                // Selects the empty first entry, then moves to the current translation's currency.
                // The match uses == on an interface type, which compares references, so a currency
                // that is a different instance is not found and the empty entry stays selected.
                ComboCurrencySelectedValue = ComboCurrencyItems[0];

                if (lCurrency != null)
                {
                    var lComboCurrencySelectionValue = ComboCurrencyItems.FirstOrDefault(x => x.TargetCurrency == lCurrency);
                    
                    if (lComboCurrencySelectionValue != null)
                    {
                        ComboCurrencySelectedValue = lComboCurrencySelectionValue;
                    }
                }                
            }

            if (ComboCurrencyTranslationItems.Count > 0)
            {
                // Same pattern for the mode: the empty first entry is selected first, then the
                // current mode if it is found by reference.
                ComboCurrencyTranslationSelectedValue = ComboCurrencyTranslationItems[0];

                if (lCurrencyTranslationMode != null)
                {
                    var lComboCurrencyTranslationSelectionValue = ComboCurrencyTranslationItems.FirstOrDefault(x => x.CurrencyTranslationMode == lCurrencyTranslationMode);

                    if (lComboCurrencyTranslationSelectionValue != null)
                    {
                        ComboCurrencyTranslationSelectedValue = lComboCurrencyTranslationSelectionValue;
                    }
                }
            }

            // default translation
            if (lCurrTransSet.supportsDefaultTranslation())
            {
                // When the setting does not support a default translation, the checkbox is
                // disabled and forced unchecked.
                ApplyDefaultTranslationCheckboxEnabled = true;
                ApplyDefaultTranslationCheckboxChecked = lCurrTransSet.getApplyDefaultTranslation();
            }
            else
            {
                ApplyDefaultTranslationCheckboxEnabled = false;
                ApplyDefaultTranslationCheckboxChecked = false;
            }
        }

        /// <summary>
        /// Rebuilds the currency list: an entry wrapping null comes first, then one entry per
        /// currency from the setting. If any link in the chain to the currency list is null, the
        /// list stays empty, without the empty entry.
        /// </summary>
        private void InitCurrencies()
        {
            ComboCurrencyItems.Clear();

            var lQV = mQueryView?.QueryView?.getCurrencyTranslationSetting()?.getCurrencies()?.unmodifiableListIterator();

            if (lQV == null)
            {
                return;
            }

            // add first entry to combo box
            ComboCurrencyItems.Add(new CrTargetCurrency(null));

            while (lQV.hasNext())
            {
                var lCurrency = new CrTargetCurrency((IQvTargetCurrency)lQV.next());
                ComboCurrencyItems.Add(lCurrency);
            }
        }

        /// <summary>
        /// Rebuilds the mode list with the modes for the given currency, or with all modes when the
        /// currency is null. It then selects the first entry, the one wrapping null.
        /// </summary>
        private void InitCurrencyTranslations(IQvTargetCurrency iCurrency)
        {
            ComboCurrencyTranslationItems.Clear();

            var lQV = mQueryView?.QueryView?.getCurrencyTranslationSetting();
            if (lQV == null)
            {
                return;
            }

            var lCurrencyTranslations = iCurrency != null ? lQV.getTranslationModes(iCurrency) : (java.util.List)lQV.getTranslationModes();
            var lIterator = lCurrencyTranslations.iterator();

            if (lIterator != null)
            {
                // add first entry to combo box
                ComboCurrencyTranslationItems.Add(new CrCurrencyTranslationMode(null));

                while (lIterator.hasNext())
                {
                    var lCurrencyTranslationMode = new CrCurrencyTranslationMode((IQvCurrencyTranslationMode)lIterator.next());
                    ComboCurrencyTranslationItems.Add(lCurrencyTranslationMode);
                }

                var lPerformComboCurrencyTranslationSelectedValueChangedHandler = _performComboCurrencyTranslationSelectedValueChangedHandler;
                // Selecting the first entry must not run
                // ComboCurrencyTranslationSelectedValueChanged, because for a null mode that
                // handler selects the first currency and calls this method again. The caller's
                // flag is saved and restored rather than set to true, since
                // ComboCurrencySelectedValueChanged already holds it false.
                _performComboCurrencyTranslationSelectedValueChangedHandler = false;

                ComboCurrencyTranslationSelectedValue = ComboCurrencyTranslationItems[0];

                _performComboCurrencyTranslationSelectedValueChangedHandler = lPerformComboCurrencyTranslationSelectedValueChangedHandler;
            }
        }

        /// <summary>
        /// Valid only when both selections exist and are either both empty entries or both real
        /// ones. For example, the empty currency with a real mode fails. A real currency left on
        /// the empty mode also fails, which is the state selecting a new currency produces until a
        /// mode is chosen.
        /// </summary>
        public bool DoValidation()
        {
            bool lOk = false;
            var lComboCurrencySelectedValue = ComboCurrencySelectedValue;
            var lComboCurrencyTranslationSelectedValue = ComboCurrencyTranslationSelectedValue;

            if ((lComboCurrencySelectedValue != null) && (lComboCurrencyTranslationSelectedValue != null))
            {
                //empty CurrencyTranslationMode
                if ((lComboCurrencySelectedValue.TargetCurrency == null && lComboCurrencyTranslationSelectedValue.CurrencyTranslationMode == null) ||
                    (lComboCurrencySelectedValue.TargetCurrency != null && lComboCurrencyTranslationSelectedValue.CurrencyTranslationMode != null))
                {
                    lOk = true;
                }
            }

            return lOk;
        }

        public bool OkButtonEnabled
        {
            get => _okButtonEnabled;
            set => Set(ref _okButtonEnabled, value);
        }

        /// <summary>
        /// Set only by ApplyValues when OK is accepted. It is null when the empty entry was chosen.
        /// </summary>
        public IQvTargetCurrency TargetCurrency
        {
            get;
            private set;
        }

        public IQvCurrencyTranslationMode CurrencyTranslationMode
        {
            get;
            private set;
        }

        #endregion //CurrencyTranslationEditorControlViewModel

        #region DialogViewModel

        public bool ApplyDefaultTranslationVisible
        {
            get => _applyDefaultTranslationVisible;
            set => Set(ref _applyDefaultTranslationVisible, value);
        }

        #region Combo Currency Translation

        /// <summary>
        /// The getter reads the bag, and the setter only issues a command. The change handler runs
        /// only when SetPropertyValue reports a changed value and the flag allows it.
        /// </summary>
        public CrCurrencyTranslationMode ComboCurrencyTranslationSelectedValue
        {
            get
            {
                return GetValueFromPropertyBag<CrCurrencyTranslationMode>();
            }
            set
            {
                if (SetPropertyValue(value) && _performComboCurrencyTranslationSelectedValueChangedHandler)
                {
                    ComboCurrencyTranslationSelectedValueChanged();
                }
            }
        }

        public ObservableCollection<CrCurrencyTranslationMode> ComboCurrencyTranslationItems
        {
            get;
        }

        #endregion //Combo Currency Translation

        #region Combo Currency

        public CrTargetCurrency ComboCurrencySelectedValue
        {

            get
            {
                return GetValueFromPropertyBag<CrTargetCurrency>();
            }
            set
            {
                if (SetPropertyValue(value) && _performComboCurrencySelectedValueChangedHandler)
                {
                    ComboCurrencySelectedValueChanged();
                }
            }
        }

        public List<CrTargetCurrency> ComboCurrencyItems { get; }

        public bool ComboCurrencyEnabled
        {
            get => _comboCurrencyEnabled;
            set => Set(ref _comboCurrencyEnabled, value);
        }

        #endregion // Combo Currency

        #region Properties 

        /// <summary>
        /// Bag-backed like the selections, so it reads false until a value has been stored.
        /// </summary>
        public bool ApplyDefaultTranslationCheckboxChecked
        {
            get
            {
                return GetValueFromPropertyBag<bool>();
            }
            set
            {
                SetPropertyValue(value);
            }
        }

        public bool ApplyDefaultTranslationCheckboxEnabled
        {
            get => _applyDefaultTranslationCheckboxEnabled;
            set => Set(ref _applyDefaultTranslationCheckboxEnabled, value);
        }

        public string LabelCurrencyText { get; }

        public string LabelCurrencyTranslationText { get; }

        public string ApplyDefaultTranslationCheckboxText { get; }

        #endregion

        #region OK/CANCEL Command Properties/Methods
        /// <summary>
        /// Each read creates a new RelayCommand. OK can execute only while OkButtonEnabled is true.
        /// </summary>
        public ICommand OkCommand => new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
        public ICommand CancelCommand => new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

        public string OkButtonText { get; }

        public string CancelButtonText { get; }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private bool CanExecuteOkCommand()
        {
            return OkButtonEnabled;
        }

        private void ExecuteCancelCommand()
        {
            mTraceableDialogService.CallCancelHandler();
        }

        private void ExecuteOkCommand()
        {
            // Goes through the traceable dialog service rather than calling OKHandler directly.
            mTraceableDialogService.CallOkHandler();
        }
        #endregion



        #endregion // DialogViewModel

        #region IDialogViewModel implementation

        /// <summary>
        /// Gets the dialog title.
        /// </summary>
        /// <value>The dialog title.</value>
        public string DialogTitle { get; }

        /// <summary>
        /// Executes the <see cref="OkCommand"/>.
        /// </summary>
        public void OKHandler()
        {

            // If the base refuses to close, the selections are not applied and DialogResult stays
            // unchanged.
            if (!CanExecuteCloseCommand())
                return;
            ApplyValues();
            DialogResult = true;
            ExecuteCloseCommand();
        }

        /// <summary>
        /// Resets both results first, so a missing selection yields null rather than a value left
        /// from an earlier OK.
        /// </summary>
        private void ApplyValues()
        {

            TargetCurrency = null;
            CurrencyTranslationMode = null;

            var lComboCurrencySelectedValue = ComboCurrencySelectedValue;
            if (lComboCurrencySelectedValue != null)
            {
                TargetCurrency = lComboCurrencySelectedValue.TargetCurrency;
            }

            var lComboCurrencyTranslationSelectedValue = ComboCurrencyTranslationSelectedValue;
            if (lComboCurrencyTranslationSelectedValue != null)
            {
                CurrencyTranslationMode = lComboCurrencyTranslationSelectedValue.CurrencyTranslationMode;
            }
        }

        /// <summary>
        /// Executes the <see cref="CancelCommand"/>.
        /// </summary>
        public void CancelHandler()
        {

            if (!CanExecuteCloseCommand())
                return;
            DialogResult = false;
            ExecuteCloseCommand();

        }
        #endregion //IDialogViewModel implementation


        #region ITraceableDialogServiceUser implementation
        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            mTraceableDialogService = service;
            CoCommandContext lCommandContext = null;

            // Outside design mode, the dialog's commands use the context of the session's main
            // command processor. In design mode the context stays null.
            if (!IsInDesignMode)
            {
                lCommandContext = CnSession.Instance.CommandManager.MainCommandProcessor.CommandContext;
            }

            mTraceableDialogService.InitializeCommandInfrastructure(true, lCommandContext);
        }

        public void ActivateForNextStepExecution()
        {

            mTraceableDialogService.DoActivate();

        }
        public bool? DialogResult
        {

            get;
            private set;

        }

        public override string CommandProcessorName
        {
            get { return "CurrencyTranslation"; }
        }

        public override bool CreateCommandProcessor
        {
            get { return true; }
        }

        public override bool CreateOwnUndoStack
        {
            get
            {
                return true;
            }
        }

        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {

        }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {

        }

        /// <summary>
        /// Afterwards the service field is null, so the OK and Cancel commands and
        /// ActivateForNextStepExecution must not be used after Dispose.
        /// </summary>
        public void Dispose()
        {

            mTraceableDialogService.Dispose();
            mTraceableDialogService = null;

        }
        #endregion // ITraceableDialogServiceUser implementation
        #region Commands


        /// <summary>
        /// Hook into command subsystem to register needed commands (e.g. command to change property value)
        /// </summary>
        /// <param name="commandProcessor">Command processor to register commands</param>
        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            //Command to change property values
            CurrencyTranslationPropertyNameValueCommand lCurrencyTranslationPropertyNameValueCommand = new CurrencyTranslationPropertyNameValueCommand(commandProcessor);
            // Registers the property command only when the processor holds none under the same
            // name. That name is the constant set in the command's Init and the one
            // SetPropertyValue looks up.
            if (commandProcessor.GetCommand(lCurrencyTranslationPropertyNameValueCommand.Name) == null)
                commandProcessor.AddCommand(lCurrencyTranslationPropertyNameValueCommand);
        }
        #endregion

        #region Command Based ViewModel

        /// <summary>
        /// Sets value to "_propertyBag"
        /// </summary>
        /// <typeparam name="T">data type of value to set</typeparam>
        /// <param name="iValue">value to set</param>
        /// <param name="iPropertyName">Caller member (e.g. the name of property)</param>
        private void SetValueToPropertyBag<T>(T iValue, [CallerMemberName] string iPropertyName = null)
        {
            if (!_propertyBag.ContainsKey(iPropertyName))
            {
                _propertyBag.Add(iPropertyName, iValue);
            }
            else
            {
                _propertyBag[iPropertyName] = iValue;
            }
        }

        /// <summary>
        /// Gets value from "_propertyBag"
        /// </summary>
        /// <typeparam name="T">data type of value to retrieve</typeparam>
        /// <param name="iPropertyName">Caller member name (e.g. name of property)</param>
        /// <returns></returns>
        private T GetValueFromPropertyBag<T>([CallerMemberName] string iPropertyName = null)
        {
            // A property not stored yet reads as default(T): null for the selections and false for
            // the checkbox.
            if (!_propertyBag.ContainsKey(iPropertyName))
            {
                return default(T);
            }
            return (T)_propertyBag[iPropertyName];
        }

        /// <summary>
        /// Sets the value of property if needed and generats undo/redo command for it
        /// </summary>
        private bool SetPropertyValue<T>(T iNewPropertyValue, [CallerMemberName] string iPropertyName = null)
        {
            // Returns false without issuing a command when the new value equals the stored one,
            // including when both are null. Otherwise it sends the name and ToString of the value
            // (null stays null) through the registered command and returns true. It returns true
            // even when no command is registered, in which case nothing is stored. For example,
            // picking the already stored currency again returns false, and its change handler is
            // skipped.
            T lCurrentPropertyValue = GetValueFromPropertyBag<T>(iPropertyName);

            if (lCurrentPropertyValue == null && iNewPropertyValue == null)
            {
                return false;
            }
            if (lCurrentPropertyValue != null && lCurrentPropertyValue.Equals(iNewPropertyValue))
            {
                return false;
            }

            var lCommand = ControlCommandProcessor.GetCommand(CurrencyTranslationPropertyNameValueCommand.COMMAND_CURRENCY_TRANSLATION_PROPERTY_NAME_VALUEE_WPF) as CurrencyTranslationPropertyNameValueCommand;
            if (lCommand != null)
            {
                lCommand.PropertyName = iPropertyName;
                lCommand.PropertyValue = iNewPropertyValue != null ? iNewPropertyValue.ToString() : null;
                ControlCommandProcessor.DoExecuteCommand(lCommand);
            }
            return true;
        }

        /// <summary>
        /// Selecting a currency reloads the modes offered for it and selects the empty mode. The
        /// mode handler is held off so that the currency just chosen is not reset. Afterwards the
        /// flag is set to true rather than restored.
        /// </summary>
        private void ComboCurrencySelectedValueChanged()
        {
            _performComboCurrencyTranslationSelectedValueChangedHandler = false;

            var lComboCurrencySelectedValue = ComboCurrencySelectedValue;
            if (lComboCurrencySelectedValue != null)
            {
                InitCurrencyTranslations(lComboCurrencySelectedValue.TargetCurrency);
            }
            
            if (ComboCurrencyTranslationItems.Count > 0)
            {
                ComboCurrencyTranslationSelectedValue = ComboCurrencyTranslationItems[0];
            }
            
            _performComboCurrencyTranslationSelectedValueChangedHandler = true;
        }

        /// <summary>
        /// Keeps the currency consistent with a newly selected mode. The currency handler is held
        /// off so that moving the currency does not reload the mode list.
        /// </summary>
        private void ComboCurrencyTranslationSelectedValueChanged()
        {
            _performComboCurrencySelectedValueChangedHandler = false;

            var lComboCurrencyTranslationSelectedValue = ComboCurrencyTranslationSelectedValue;
            if (lComboCurrencyTranslationSelectedValue != null)
            {
                if (lComboCurrencyTranslationSelectedValue.CurrencyTranslationMode != null)
                {
                    if (lComboCurrencyTranslationSelectedValue.CurrencyTranslationMode.hasFixTargetCurrency())
                    {
                        // A fixed-currency mode yields its currency through a translation it
                        // creates. The matching entry is found by reference and selected, and the
                        // combo is locked even if no entry matches.
                        var lCurrTrans = lComboCurrencyTranslationSelectedValue.CurrencyTranslationMode.createTranslation();
                        var lCurrency = lCurrTrans.getTargetCurrency();

                        var lComboCurrencySelectionValue = ComboCurrencyItems.FirstOrDefault(x => x.TargetCurrency == lCurrency);

                        if (lComboCurrencySelectionValue != null)
                        {
                            ComboCurrencySelectedValue = lComboCurrencySelectionValue;
                        }
                        
                        ComboCurrencyEnabled = false;
                    }
                    else
                    {
                        ComboCurrencyEnabled = true;
                    }
                }
                else
                {
                    //select first entry "[None]" and reset currency translation
                    if (ComboCurrencyItems.Count > 0)
                    {
                        // The empty mode frees the currency. The empty currency entry is selected,
                        // the mode list is reloaded for the currency then read from the bag, and
                        // the combo is unlocked.
                        ComboCurrencySelectedValue = ComboCurrencyItems[0];
                    }
                    InitCurrencyTranslations(ComboCurrencySelectedValue?.TargetCurrency);
                    ComboCurrencyEnabled = true;
                }
            }

            _performComboCurrencySelectedValueChangedHandler = true;
        }

        /// <summary>
        /// Processing for command "CurrencyTranslationPropertyNameValueCommand"
        /// </summary>
        /// <param name="sender">Sender object which started processing</param>
        /// <param name="eventArgs">Event arguments with results of processing</param>
        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Only commands from this dialog's own processor are handled. For any other sender,
            // OkButtonEnabled is not recomputed.
            if (!sender.Equals(ControlCommandProcessor))
            {
                return;
            }

            CurrencyTranslationPropertyNameValueCommand lPropertyName;
            if ((lPropertyName = eventArgs.Command as CurrencyTranslationPropertyNameValueCommand) != null)
            {
                // The string is mapped back to an object: the first list entry whose ToString
                // equals it, or a parsed bool for the checkbox. If no entry matches, null is
                // stored.
                object lValue = GetObjectByString(lPropertyName.PropertyName, lPropertyName.PropertyValue);
                SetValueToPropertyBag(lValue, lPropertyName.PropertyName);
                // The bag is written before the reflection call, so the setter finds the value
                // already stored. SetPropertyValue then returns false, and neither another command
                // nor a change handler follows.
                RaisePropertyChanged(lPropertyName.PropertyName);

                // Use reflection to set value..
                GetType().GetProperty(lPropertyName.PropertyName).SetValue(this, lValue);
            }

            // Runs after every command this processor finishes, whether or not it is the property
            // command.
            OkButtonEnabled = DoValidation();
        }

        /// <summary>
        /// Gets the object instance by related string representation.
        /// </summary>
        /// <param name="iPropertyName">name of the property used as selector</param>
        /// <param name="iPropertyValue">string value for related object</param>
        /// <returns>desired object</returns>
        private object GetObjectByString(string iPropertyName, string iPropertyValue)
        {
            // Every property set through SetPropertyValue needs a case here. Any other name throws
            // NotSupportedException out of ProcessingFinishedHandler.
            switch (iPropertyName)
            {
                case nameof(ComboCurrencySelectedValue):
                    return ComboCurrencyItems.FirstOrDefault(x => x.ToString() == iPropertyValue);
                case nameof(ComboCurrencyTranslationSelectedValue):
                    return ComboCurrencyTranslationItems.FirstOrDefault(x => x.ToString() == iPropertyValue);
                case nameof(ApplyDefaultTranslationCheckboxChecked):
                    return bool.Parse(iPropertyValue);
                default:
                    throw new NotSupportedException($"iPropertyName: {iPropertyName}");
            }
        }
        #endregion
    }
}
