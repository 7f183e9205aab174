/*
 * Modal dialog that edits a query view's currency translation with two linked lists (target
 * currency, and translation mode) and a default-translation checkbox. Init reads the current
 * setting, fills both combo boxes through InitCurrencies and InitCurrencyTranslations and
 * preselects the current values while the selection handlers are detached. The two
 * SelectedIndexChanged handlers then keep the lists consistent: a new currency reloads the modes,
 * and a mode with a fixed target currency selects and locks that currency. Each change reruns
 * DoValidation to enable OK. OKHandler copies the selections into fields that the public
 * properties return afterwards.
 */
using dramevel.ip.bi.pioneer.common.cursor;
using System;
using System.Windows.Forms;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.controls.currency
{
    /// <summary>
    /// Summary description for CnCurrencyTranslationEditorControl.
    /// </summary>
    public class CnCurrencyTranslationEditorControl : CnBaseDialog
    {
        /// <summary>
        /// Localized once, when the class is first used; the CrTargetCurrency entry that wraps null
        /// shows this text, and that entry is the first item of a filled currency list.
        /// </summary>
        public static string mNoTargetCurrency = CoLanguageOptions.GetLocalizedText("lbl.CurrencyNo", "Display Original Currency");
        /// <summary>
        /// Shown by the CrCurrencyTranslationMode entry that wraps null, which is the first item of
        /// a filled mode list.
        /// </summary>
        public static string mNoConversion = CoLanguageOptions.GetLocalizedText("lbl.CurrencyConversionTypeNo", "No Conversion");

        /// <summary>
        /// The query view whose currency translation is edited
        /// </summary>
        private CrQueryView mQueryView;

        /// <summary>
        /// Written only in OKHandler from the selected wrapper, so it stays null until OK is
        /// processed, and is also null when the entry wrapping null was selected.
        /// </summary>
        private IQvTargetCurrency mTargetCurrency;//may be null if no conversion to any target currency
        /// <summary>
        /// Written only in OKHandler as well; null after OK means the mode entry wrapping null was
        /// selected.
        /// </summary>
        private IQvCurrencyTranslationMode mCurrencyTranslationMode;//may be null if no conversion to any target currency

        private CnButton mOkButton;
        private CnCommandComboBox mComboCurrency;
        private CnCommandComboBox mComboCurrencyTranslation;
        private CnLabel mLabelCurrency;
        private CnLabel mLabelCurrencyTranslation;
        /// <summary>
        /// Hidden by the designer code; the constructor shows it only in advanced mode, and Init
        /// decides whether it is enabled and checked.
        /// </summary>
        private CnCheckBox mApplyDefaultTranslationCheckbox;
        private CnButton mCancelButton;

        /// <summary>
        /// Inner class to show the currency name or Currency.NO_TARGET_CURRENCY
        /// in the combobox
        /// </summary>
        private class CrTargetCurrency
        {
            /// <summary>
            /// Creates a new instance of CrTargetCurrency.
            /// </summary>
            public CrTargetCurrency(IQvTargetCurrency iTargetCurrency)
            {
                // Null is allowed and stands for no target currency; ToString and Equals both
                // check for it.
                mTargetCurrency = iTargetCurrency;
            }

            /// <see cref="CrTargetCurrency(IQvTargetCurrency)" />
            private IQvTargetCurrency mTargetCurrency;
            /// <see cref="CnCurrencyTranslationEditorControl.TargetCurrency" />
            public IQvTargetCurrency TargetCurrency
            {
                // Null for the first list entry; the handlers, DoValidation and OKHandler unwrap
                // selections through this property.
                get { return mTargetCurrency; }
            }

            /// <summary>
            /// Returns a formatted string, that is use in the GUI.
            /// </summary>
            /// <returns>The Currency, or NO_TARGET_CURRENCY if no currency is used.</returns>
            public override string ToString()
            {
                // Starts from the localized no-currency text so the null entry displays it; a real
                // currency shows its own getText() through the IObject cast.
                string retVal = CnCurrencyTranslationEditorControl.mNoTargetCurrency;
                if (mTargetCurrency != null)
                {
                    retVal = ((IObject)mTargetCurrency).getText();
                }
                return retVal;
            }

            /// <summary>
            /// Compares 2 different CrTargetCurrency instances with each other.
            /// </summary>
            /// <param name="obj">An object to compare to this instance</param>
            /// <returns><c>true</c> if both instances are the same; otherwise <c>false</c></returns>
            public override bool Equals(object obj)
            {
                // base.Equals is reference equality. When it fails, a non-null wrapped currency
                // decides by comparing itself with obj, so a wrapper can report equal to the raw
                // currency object, as used by the Items.Contains and IndexOf lookups in Init and
                // the mode handler.
                bool retVal = base.Equals(obj);
                if (retVal == false)
                {
                    if (mTargetCurrency != null)
                    {
                        retVal = mTargetCurrency.Equals(obj);
                    }
                }
                return retVal;
            }

            /// <summary>
            /// Returns the hash code of this instance.
            /// </summary>
            /// <returns>The hash code of this instance.</returns>
            public override int GetHashCode()
            {
                // Identity-based hash from object, not derived from the wrapped currency.
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Inner class to show the currency translation mode name or Currency.NO_CONVERSION
        /// in the combobox
        /// </summary>
        private class CrCurrencyTranslationMode
        {
            /// <summary>
            /// Creates a new instance of CrCurrencyTranslationMode.
            /// </summary>
            public CrCurrencyTranslationMode(
                IQvCurrencyTranslationMode iCurrencyTranslationMode)
            {
                // Null is allowed and stands for no conversion; ToString, Equals and the selection
                // handlers treat it that way.
                mCurrencyTranlationMode = iCurrencyTranslationMode;
            }

            /// <see cref="CrCurrencyTranslationMode(IQvCurrencyTranslationMode)" />
            private IQvCurrencyTranslationMode mCurrencyTranlationMode;
            /// <see cref="CnCurrencyTranslationEditorControl.CurrencyTranslationMode" />
            public IQvCurrencyTranslationMode CurrencyTranslationMode
            {
                // Null for the first list entry; OKHandler, DoValidation and the mode handler
                // unwrap selections through this property.
                get { return mCurrencyTranlationMode; }
            }

            /// <summary>
            /// Returns a formatted string, that is use in the GUI.
            /// </summary>
            /// <returns>The text of the translation mode, or NO_CONVERSION if no translation is used.</returns>
            public override string ToString()
            {
                // The null entry shows the localized no-conversion text; a real mode shows its own
                // getText() through the IObject cast.
                string retVal = CnCurrencyTranslationEditorControl.mNoConversion;
                if (mCurrencyTranlationMode != null)
                {
                    retVal = ((IObject)mCurrencyTranlationMode).getText();
                }
                return retVal;
            }

            /// <summary>
            /// Compares 2 different CrCurrencyTranslationMode instances with each other.
            /// </summary>
            /// <param name="obj">An object to compare to this instance</param>
            /// <returns><c>true</c> if both instances are the same; otherwise <c>false</c></returns>
            public override bool Equals(object obj)
            {
                // Reference equality first, then the wrapped mode compared with obj, so a lookup
                // by the raw IQvCurrencyTranslationMode can match a wrapper, as in Init.
                bool retVal = base.Equals(obj);
                if (retVal == false)
                {
                    if (mCurrencyTranlationMode != null)
                    {
                        retVal = mCurrencyTranlationMode.Equals(obj);
                    }
                }
                return retVal;
            }

            /// <summary>
            /// Returns the hash code of this instance.
            /// </summary>
            /// <returns>The hash code of this instance.</returns>
            public override int GetHashCode()
            {
                // Identity-based hash from object, not from the wrapped mode.
                return base.GetHashCode();
            }
        }

        public CnCurrencyTranslationEditorControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The checkbox starts hidden from InitializeComponent, and only the advanced mode flag
            // in UtilitiesConfiguration makes it visible.
            if (new UtilitiesConfiguration().BexAdvancedMode.Value == true)
            {
                mApplyDefaultTranslationCheckbox.Visible = true;
            }

            // This call is required by Command Controller
            InitializeCommandInfrastructure();
        }

        #region public methods
        /// <summary>
        /// Inits the dialog.
        /// </summary>
        /// <param name="iQueryView">The query view the currency translation will be changed.</param>
        public void Init(CrQueryView iQueryView)
        {
            this.Text = CoLanguageOptions.GetLocalizedText("lbl.CurrencyConversion", "Currency Conversion");

            // InitializeComponent already subscribed both handlers. Removing them here keeps
            // filling and preselecting from reloading the mode list or locking the currency combo.
            // Re-adding them at the end leaves exactly one subscription each, also when Init is
            // called again.
            this.mComboCurrency.SelectedIndexChanged -= new System.EventHandler(this.mComboCurrency_SelectedIndexChanged);
            this.mComboCurrencyTranslation.SelectedIndexChanged -= new System.EventHandler(this.mComboCurrencyTranslation_SelectedIndexChanged);
            
            // Must be set before the fill methods run, because they read the translation setting
            // from this field rather than from a parameter.
            mQueryView = iQueryView;
            if (mQueryView != null)
            {
                if (mQueryView.QueryView != null)
                {
                    // If the view, its QueryView or this setting is null, nothing below runs and
                    // both combos keep whatever items they had.
                    IQvCurrencyTranslationSetting aCurrencyTranslationSetting = mQueryView.QueryView.getCurrencyTranslationSetting();
                    IQvTargetCurrency aTargetCurrency = null;
                    IQvCurrencyTranslationMode aCurrencyTranslationMode = null;

                    if (aCurrencyTranslationSetting != null)
                    {
                        IQvCurrencyTranslation aCurrencyTranslation = aCurrencyTranslationSetting.getTranslation();
                        if (aCurrencyTranslation != null)
                        {
                            aTargetCurrency = aCurrencyTranslation.getTargetCurrency();
                            aCurrencyTranslationMode = aCurrencyTranslation.getMode();

                            // Currencies are filled first. The mode list is then loaded for the
                            // current target currency, or is the full mode list when that currency
                            // is null.
                            this.InitCurrencies();
                            this.InitCurrencyTranslations(aTargetCurrency);

                            // A mode with its own fixed target currency locks the currency combo
                            // from the start, which matches what the mode handler does when such a
                            // mode is picked.
                            if (aCurrencyTranslationMode.hasFixTargetCurrency())
                            {
                                //disable if the translation mode has to a special currency
                                //for example the currency conversion does not need a target currency
                                mComboCurrency.Enabled = false;
                            }
                        }
                        else
                        {
                            // Without a current translation both lists are still filled, and the
                            // mode list comes from getTranslationModes() with no currency.
                            this.InitCurrencies();
                            this.InitCurrencyTranslations(null);
                        }

                        // Index 0 is the null entry, so the default is no target currency. It is
                        // replaced by the current currency's index when a wrapped item matches it;
                        // for example, items [null entry, A, B] with current B give index 2.
                        if (mComboCurrency.Items.Count > 0)
                        {
                            mComboCurrency.SelectedIndex = 0;
                            if ((aTargetCurrency != null) &&
                                (mComboCurrency.Items.Contains(aTargetCurrency)))
                            {
                                mComboCurrency.SelectedIndex = mComboCurrency.Items.IndexOf(aTargetCurrency);
                            }
                        }

                        // Same for the modes: index 0 (no conversion) is selected unless the
                        // current mode is found among the wrapped items.
                        if (mComboCurrencyTranslation.Items.Count > 0)
                        {
                            mComboCurrencyTranslation.SelectedIndex = 0;
                            if ((aCurrencyTranslationMode != null) &&
                                (mComboCurrencyTranslation.Items.Contains(aCurrencyTranslationMode)))
                            {
                                mComboCurrencyTranslation.SelectedIndex = mComboCurrencyTranslation.Items.IndexOf(aCurrencyTranslationMode);
                            }
                        }


                        // The checkbox mirrors the stored flag only when the setting supports a
                        // default translation. Otherwise it is disabled and unchecked, so
                        // ApplyDefaultTranslation reads false.
                        if (aCurrencyTranslationSetting.supportsDefaultTranslation() == true)
                        {
                            mApplyDefaultTranslationCheckbox.Enabled = true;
                            mApplyDefaultTranslationCheckbox.Checked = aCurrencyTranslationSetting.getApplyDefaultTranslation();
                        }
                        else
                        {
                            mApplyDefaultTranslationCheckbox.Enabled = false;
                            mApplyDefaultTranslationCheckbox.Checked = false;
                        }
                    }
                }
            }
            // Re-attached only after every selection above is made. The OK button's enabled state
            // is not recomputed in Init.
            this.mComboCurrency.SelectedIndexChanged += new System.EventHandler(this.mComboCurrency_SelectedIndexChanged);
            this.mComboCurrencyTranslation.SelectedIndexChanged += new System.EventHandler(this.mComboCurrencyTranslation_SelectedIndexChanged);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Inits the available currencies to the combobox.
        /// </summary>
        private void InitCurrencies()
        {
            // Cleared first so repeated calls do not duplicate entries; if any lookup below yields
            // null, the combo is left empty.
            mComboCurrency.Items.Clear();
            if (mQueryView != null)
            {
                if (mQueryView.QueryView != null)
                {
                    IQvCurrencyTranslationSetting aCurrencyTranslationSetting = mQueryView.QueryView.getCurrencyTranslationSetting();
                    if (aCurrencyTranslationSetting != null)
                    {
                        IUnmodifiableList aAvailableCurrencyList = null;
                        aAvailableCurrencyList = aCurrencyTranslationSetting.getCurrencies();
                        if (aAvailableCurrencyList != null)
                        {
                            java.util.Iterator aIterator = aAvailableCurrencyList.unmodifiableListIterator();
                            if (aIterator != null)
                            {
                                // The null wrapper is added first, so index 0 means no target
                                // currency whenever the list is filled. Two available currencies
                                // give three items.
                                mComboCurrency.Items.Add(new CrTargetCurrency(null));
                                while (aIterator.hasNext())
                                {
                                    CrTargetCurrency aTargetCurrency = new CrTargetCurrency((IQvTargetCurrency)aIterator.next());
                                    mComboCurrency.Items.Add(aTargetCurrency);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inits the available currency translations to the combobox for
        /// the wanted target currency.
        /// </summary>
        /// <param name="iCurrency">The target currency. This parameter may be null.</param>
        private void InitCurrencyTranslations(IQvTargetCurrency iCurrency)
        {
            // Runs from Init and on every currency change. Clearing drops the previous selection,
            // so each caller selects an index afterwards.
            mComboCurrencyTranslation.Items.Clear();
            if (mQueryView != null)
            {
                if (mQueryView.QueryView != null)
                {
                    IQvCurrencyTranslationSetting aCurrencyTranslationSetting = mQueryView.QueryView.getCurrencyTranslationSetting();
                    if (aCurrencyTranslationSetting != null)
                    {
                        java.util.List aAvailableCurrencyTranslationModeList = null;
                        // A concrete currency limits the list to the modes offered for that
                        // currency, while null requests the setting's full mode list.
                        if (iCurrency != null)
                        {
                            aAvailableCurrencyTranslationModeList = aCurrencyTranslationSetting.getTranslationModes(iCurrency);
                        }
                        else
                        {
                            aAvailableCurrencyTranslationModeList = (java.util.List)(object)aCurrencyTranslationSetting.getTranslationModes();
                        }

                        java.util.Iterator aIterator = aAvailableCurrencyTranslationModeList.iterator();
                        if (aIterator != null)
                        {
                            // As with the currencies, index 0 is the null wrapper meaning no
                            // conversion, and the real modes follow in iterator order.
                            mComboCurrencyTranslation.Items.Add(new CrCurrencyTranslationMode(null));
                            while (aIterator.hasNext())
                            {
                                CrCurrencyTranslationMode aCurrencyTranslationMode =
                                    new CrCurrencyTranslationMode((IQvCurrencyTranslationMode)aIterator.next());
                                mComboCurrencyTranslation.Items.Add(aCurrencyTranslationMode);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mOkButton = new CnButton();
            this.mCancelButton = new CnButton();
            this.mComboCurrency = new CnCommandComboBox();
            this.mComboCurrencyTranslation = new CnCommandComboBox();
            this.mLabelCurrency = new CnLabel();
            this.mLabelCurrencyTranslation = new CnLabel();
            this.mApplyDefaultTranslationCheckbox = new CnCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.mComboCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboCurrencyTranslation)).BeginInit();
            this.SuspendLayout();
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.BorderColor = System.Drawing.Color.Empty;
            this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(160, 116);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(71, 23);
            this.mOkButton.TabIndex = 1;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.BorderColor = System.Drawing.Color.Empty;
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new System.Drawing.Point(237, 116);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(71, 23);
            this.mCancelButton.TabIndex = 2;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.TextKey = "btn.Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // mComboCurrency
            // 
            this.mComboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboCurrency.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mComboCurrency.ControlCommandProcessor = null;
            this.mComboCurrency.DisableCommand = false;
            this.mComboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboCurrency.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mComboCurrency.Location = new System.Drawing.Point(4, 18);
            this.mComboCurrency.Name = "mComboCurrency";
            this.mComboCurrency.Property = null;
            this.mComboCurrency.Size = new System.Drawing.Size(304, 21);
            this.mComboCurrency.TabIndex = 3;
            this.mComboCurrency.TraceSerializingForSelectedItemsOnly = false;
            this.mComboCurrency.UseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
            this.mComboCurrency.SelectedIndexChanged += new System.EventHandler(this.mComboCurrency_SelectedIndexChanged);
            // 
            // mComboCurrencyTranslation
            // 
            this.mComboCurrencyTranslation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboCurrencyTranslation.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mComboCurrencyTranslation.ControlCommandProcessor = null;
            this.mComboCurrencyTranslation.DisableCommand = false;
            this.mComboCurrencyTranslation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboCurrencyTranslation.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mComboCurrencyTranslation.Location = new System.Drawing.Point(4, 61);
            this.mComboCurrencyTranslation.Name = "mComboCurrencyTranslation";
            this.mComboCurrencyTranslation.Property = null;
            this.mComboCurrencyTranslation.Size = new System.Drawing.Size(304, 21);
            this.mComboCurrencyTranslation.TabIndex = 4;
            this.mComboCurrencyTranslation.TraceSerializingForSelectedItemsOnly = false;
            this.mComboCurrencyTranslation.UseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
            this.mComboCurrencyTranslation.SelectedIndexChanged += new System.EventHandler(this.mComboCurrencyTranslation_SelectedIndexChanged);
            // 
            // mLabelCurrency
            // 
            this.mLabelCurrency.AutoSize = true;
            this.mLabelCurrency.ImageListKey = "";
            this.mLabelCurrency.Location = new System.Drawing.Point(4, 1);
            this.mLabelCurrency.Name = "mLabelCurrency";
            this.mLabelCurrency.Size = new System.Drawing.Size(83, 13);
            this.mLabelCurrency.TabIndex = 5;
            this.mLabelCurrency.Text = "Target Currency";
            this.mLabelCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelCurrency.TextKey = "lbl.Currency";
            // 
            // mLabelCurrencyTranslation
            // 
            this.mLabelCurrencyTranslation.AutoSize = true;
            this.mLabelCurrencyTranslation.ImageListKey = "";
            this.mLabelCurrencyTranslation.Location = new System.Drawing.Point(1, 43);
            this.mLabelCurrencyTranslation.Name = "mLabelCurrencyTranslation";
            this.mLabelCurrencyTranslation.Size = new System.Drawing.Size(132, 13);
            this.mLabelCurrencyTranslation.TabIndex = 6;
            this.mLabelCurrencyTranslation.Text = "Currency Conversion Type";
            this.mLabelCurrencyTranslation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelCurrencyTranslation.TextKey = "lbl.CurrencyConversionType";
            // 
            // mApplyDefaultTranslationCheckbox
            // 
            this.mApplyDefaultTranslationCheckbox.AutoSize = true;
            this.mApplyDefaultTranslationCheckbox.Location = new System.Drawing.Point(4, 88);
            this.mApplyDefaultTranslationCheckbox.Name = "mApplyDefaultTranslationCheckbox";
            this.mApplyDefaultTranslationCheckbox.Size = new System.Drawing.Size(268, 17);
            this.mApplyDefaultTranslationCheckbox.TabIndex = 7;
            this.mApplyDefaultTranslationCheckbox.Text = "Consider Currency Translation from Query Definition";
            this.mApplyDefaultTranslationCheckbox.TextKey = "chk.CurrencyDefaultTranslation";
            this.mApplyDefaultTranslationCheckbox.UseVisualStyleBackColor = true;
            this.mApplyDefaultTranslationCheckbox.Visible = false;
            // 
            // CnCurrencyTranslationEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 143);
            this.Controls.Add(this.mApplyDefaultTranslationCheckbox);
            this.Controls.Add(this.mLabelCurrencyTranslation);
            this.Controls.Add(this.mLabelCurrency);
            this.Controls.Add(this.mComboCurrencyTranslation);
            this.Controls.Add(this.mComboCurrency);
            this.Controls.Add(this.mOkButton);
            this.Controls.Add(this.mCancelButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CnCurrencyTranslationEditorControl";
            ((System.ComponentModel.ISupportInitialize)(this.mComboCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboCurrencyTranslation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region public properties
        /// <summary>
        /// Read only. The selected target currency.
        /// The target currency may be null, e.g. if no currency translation
        /// is enabled, or its mode has a fix target currency.
        /// The mode can be requested via CurrencyTranslationMode.
        /// </summary>
        public IQvTargetCurrency TargetCurrency
        {
            // Snapshot taken by the last OKHandler call, not the live combo selection.
            get{return mTargetCurrency;}
        }

        /// <summary>
        /// Read only. The selected currency translation.
        /// The mode may be null, that indicates that no currency translation
        /// is activated.
        /// </summary>
        public IQvCurrencyTranslationMode CurrencyTranslationMode
        {
            // Snapshot from OKHandler as well; read it together with TargetCurrency, since
            // DoValidation only allows OK when both are null or both are set.
            get { return mCurrencyTranslationMode; }
        }

        /// <summary>
        /// Unlike the two properties above, this reads the checkbox live, so it reflects the
        /// checkbox state at the moment it is read, whether or not OK was pressed.
        /// </summary>
        public bool ApplyDefaultTranslation
        {
            get { return this.mApplyDefaultTranslationCheckbox.Checked; }
        }
        #endregion

        #region events
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            // With a command processor, cancel is routed through the DialogResult command with a
            // Cancel parameter, and nothing further happens here if that command is not found.
            // Without a processor, CancelHandler runs directly.
            if (ControlCommandProcessor != null)
            {
                CoCommandDialogResultParameters aDialogResultCommandParameter =
                    new CoCommandDialogResultParameters(DialogResult.Cancel);
                CoCommandBase command = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                if (command != null)
                {
                    ControlCommandProcessor.DoExecuteCommand(command, aDialogResultCommandParameter);
                }
            }
            else
            {
                CancelHandler();
            }
        }

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // Same routing for OK. OKHandler is called directly only when there is no processor,
            // and it is the method that fills the fields behind TargetCurrency and
            // CurrencyTranslationMode.
            if (ControlCommandProcessor != null)
            {
                CoCommandDialogResultParameters aDialogResultCommandParameter =
                    new CoCommandDialogResultParameters(DialogResult.OK);
                CoCommandBase command = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                if (command != null)
                {
                    ControlCommandProcessor.DoExecuteCommand(command, aDialogResultCommandParameter);
                }
            }
            else
            {
                OKHandler();
            }
        }
        private void mComboCurrency_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The mode handler is detached while the mode list is rebuilt and reset, so selecting
            // index 0 does not run its logic and move the currency combo again.
            this.mComboCurrencyTranslation.SelectedIndexChanged -= new System.EventHandler(this.mComboCurrencyTranslation_SelectedIndexChanged);
            CrTargetCurrency aTargetCurrency = mComboCurrency.SelectedItem as CrTargetCurrency;
            if (aTargetCurrency != null)
            {
                // The null currency entry reloads all modes, and a real currency reloads only the
                // modes offered for it.
                this.InitCurrencyTranslations(aTargetCurrency.TargetCurrency);
            }
            if (this.mComboCurrencyTranslation.Items.Count > 0)
            {
                // Always falls back to the no-conversion entry. After a real currency is picked,
                // OK therefore stays disabled until a mode is chosen, while picking the null
                // currency gives a valid pair at once.
                this.mComboCurrencyTranslation.SelectedIndex = 0;
            }

            this.mComboCurrencyTranslation.SelectedIndexChanged += new System.EventHandler(this.mComboCurrencyTranslation_SelectedIndexChanged);
            // Recomputed after every currency change from the new pair of selections.
            this.mOkButton.Enabled = DoValidation();
        }

        private void mComboCurrencyTranslation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The currency handler is detached so that setting the currency index here does not
            // rebuild the mode list and reset the mode that was just chosen.
            this.mComboCurrency.SelectedIndexChanged -= new System.EventHandler(this.mComboCurrency_SelectedIndexChanged);
            CrCurrencyTranslationMode aCurrencyTranslationMode = mComboCurrencyTranslation.SelectedItem as CrCurrencyTranslationMode;
            if (aCurrencyTranslationMode != null)
            {
                if (aCurrencyTranslationMode.CurrencyTranslationMode != null)
                {
                    //clear the target currency combo box for the currency translation,
                    //that has a fixed currency, e.g. currency conversion
                    if (aCurrencyTranslationMode.CurrencyTranslationMode.hasFixTargetCurrency())
                    {
                        // The fixed currency is found by creating a translation from the mode. It
                        // is selected only if a list item matches it, but the currency combo is
                        // locked in either case.
                        IQvTargetCurrency aTargetCurrency = aCurrencyTranslationMode.CurrencyTranslationMode.createTranslation().getTargetCurrency();

                        if (mComboCurrency.Items.Contains(aTargetCurrency))
                        {
                            mComboCurrency.SelectedIndex = mComboCurrency.Items.IndexOf(aTargetCurrency);
                        }
                        mComboCurrency.Enabled = false;
                    }
                    else
                    {
                        // Modes without a fixed currency keep the chosen currency and unlock the
                        // combo again.
                        mComboCurrency.Enabled = true;
                    }
                }
                else
                {
                    // Choosing no conversion resets the currency to the null entry at index 0,
                    // giving the both-empty pair that DoValidation accepts.
                    mComboCurrency.SelectedIndex = 0;
                    mComboCurrency.Enabled = true;
                }
            }
            this.mComboCurrency.SelectedIndexChanged += new System.EventHandler(this.mComboCurrency_SelectedIndexChanged);
            // Recomputed after every mode change, using the same rule as the currency handler.
            this.mOkButton.Enabled = DoValidation();
        }
        #endregion

        #region inherited command processor functionality
        /// <summary>
        /// Processes a ok button pressed event
        /// </summary>
        public void OKHandler()
        {
            // Cleared first, so a missing selection yields null rather than a value left from an
            // earlier OK.
            mTargetCurrency = null;
            mCurrencyTranslationMode = null;
            CrTargetCurrency aTargetCurrency = mComboCurrency.SelectedItem as CrTargetCurrency;
            if (aTargetCurrency != null)
            {
                mTargetCurrency = aTargetCurrency.TargetCurrency;
            }
            CrCurrencyTranslationMode aCurrencyTranslationMode = mComboCurrencyTranslation.SelectedItem as CrCurrencyTranslationMode;
            if (aCurrencyTranslationMode != null)
            {
                mCurrencyTranslationMode = aCurrencyTranslationMode.CurrencyTranslationMode;
            }
            // Assigning DialogResult on a modally shown form closes it with this result.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Processes a cancel button pressed event
        /// </summary>
        public void CancelHandler()
        {
            // Leaves the stored selections untouched, so the properties keep their values from any
            // earlier OK.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Name of the Command Processor for serialisation
        /// </summary>
        public string CommandProcessorName
        {
            // Fixed name under which this processor's commands are serialized.
            get { return "CurrencyTranslation"; }
        }

        /// <summary>
        /// This event is fired after the deserialisation of a commands is done and the apply of the commands is finished
        /// </summary>
        /// <param name="iSender">Sender of the processingFinishedEvent</param>
        /// <param name="iEventArgs">Event argument given by the sender</param>
        public void ProcessingFinishedHandler(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            // Re-evaluates the OK button once command processing has finished, using the same rule
            // as the selection handlers.
            mOkButton.Enabled = DoValidation();
        }

        /// <summary>
        /// This event is fired after the deserialisation of a command 
        /// </summary>
        /// <param name="iCommandProcessor">Command Processor given by the sender</param>
        /// <param name="iEventArgs">Event argument given by the sender</param>
        public void CommandDeserializedHandler(CoCommandProcessor iCommandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Handler that will be called when the context of a command was deserialized successfully.
        /// </summary>
        /// <param name="iCommandProcessor">command processor class</param>
        /// <param name="iEventArgs">event args</param>
        public void ContextDeserializedHandler(CoCommandProcessor iCommandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Creates the commands that the command processor is able to process
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor iCommandProcessor)
        {
        }
        #endregion

        /// <summary>
        /// Validates the selected target currency and currency translation mode
        /// </summary>
        /// <returns>true if validation is ok</returns>
        public bool DoValidation()
        {
            // OK is valid only when both combos have a selected wrapper and both wrap null or both
            // wrap a value. Examples: no currency with no conversion gives true, currency A with
            // no conversion gives false, no currency with a mode gives false, and an empty combo
            // gives false.
            bool retVal = false;

            CrTargetCurrency aTargetCurrency = mComboCurrency.SelectedItem as CrTargetCurrency;
            CrCurrencyTranslationMode aCurrencyTranslationMode = mComboCurrencyTranslation.SelectedItem as CrCurrencyTranslationMode;

            if (aTargetCurrency != null && aCurrencyTranslationMode != null)
            {
                if ((aTargetCurrency.TargetCurrency == null && aCurrencyTranslationMode.CurrencyTranslationMode == null) ||
                    (aTargetCurrency.TargetCurrency != null && aCurrencyTranslationMode.CurrencyTranslationMode != null))
                {
                    retVal = true;
                }
            }
            return retVal;
        }
    }
}
