/*
 * Lets the user pick an exception aggregation mode and a reference characteristic for a formula,
 * and reports whether that pair is complete. Init stores the query view and formula model, then
 * fills both combo boxes and preselects the model's current values, but only when the model
 * supports exception aggregation; otherwise the combos stay empty and the constructor's notice
 * stays in the error box. Every selection change in either combo runs one shared handler. That
 * handler toggles the characteristic combo, rewrites the error text and raises the validation
 * event for handlers added through registerValidationEventHandler. The first mode entry is a
 * shared wrapper with a null mode, standing for standard aggregation.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.controls.main;
using System;
using AggregationMode = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode;

namespace dramevel.ip.bi.pioneer.controls.formula
{
    public partial class CnFormulaAggregationControl : UserControl
    {
        #region nested classes

        /// <summary>
        /// Combo item that wraps one aggregation mode. The combo shows it through ToString, and
        /// SetAggregationMode matches it through Equals. A null wrapped mode means standard
        /// aggregation.
        /// </summary>
        private class CrAggregationMode
        {
            /// <summary>
            /// Lazily created single instance behind StandardAggregation, so the same object can be
            /// added to the combo and later selected or compared by reference.
            /// </summary>
            private static CrAggregationMode mStandardAggregation;

            /// <summary>
            /// Returns the same parameterless instance on every call, so its mode is null. It is
            /// not locked, which only matters if it were first read from more than one thread.
            /// </summary>
            public static CrAggregationMode StandardAggregation
            {
                get
                {
                    if (mStandardAggregation == null)
                    {
                        mStandardAggregation = new CrAggregationMode();
                    }

                    return mStandardAggregation;
                }
            }

            /// <summary>
            /// Null for the standard entry, otherwise the mode passed to the constructor.
            /// </summary>
            private AggregationMode mAggregationMode;

            /// <summary>
            /// Each display text is looked up once, when the type is first initialized, by resource
            /// key with an English fallback. A language change later in the session is not picked
            /// up by these fields.
            /// </summary>
            static private string sText_Aggregation_Standard = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.Standard",
                    "Use Standard Aggregation",
                    new object[] { });
            static private string sText_Aggregation_AVERAGE = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.AVERAGE",
                    "Average",
                    new object[] { });
            static private string sText_Aggregation_COUNT = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.COUNT",
                    "Counter for All Detailed Values",
                    new object[] { });
            static private string sText_Aggregation_COUNT_DSTNCT = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.COUNT_DSTNCT",
                    "Distinct Counter for All Detailed Values",
                    new object[] { });
            static private string sText_Aggregation_DEVIATION = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.DEVIATION",
                    "Standard Deviation",
                    new object[] { });
            static private string sText_Aggregation_FIRST = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.FIRST",
                    "First Value",
                    new object[] { });
            static private string sText_Aggregation_LAST = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.LAST",
                    "Last Value",
                    new object[] { });
            static private string sText_Aggregation_MAX = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.MAX",
                    "Maximum",
                    new object[] { });
            static private string sText_Aggregation_MIN = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.MIN",
                    "Minimum",
                    new object[] { });
            static private string sText_Aggregation_SUM = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.SUM",
                    "Summation",
                    new object[] { });
            static private string sText_Aggregation_VARIANCE = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.VARIANCE",
                    "Variance",
                    new object[] { });
            static private string sText_Aggregation_UNKNOWN = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.UNKNOWN",
                    "UNKNOWN",
                    new object[] { });
            static private string sText_Aggregation_NO_AGGR = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.NO_AGGR",
                    "NO_AGGR",
                    new object[] { });
            static private string sText_Aggregation_NO_POST_AGGR = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.NO_POST_AGGR",
                    "NO_POST_AGGR",
                    new object[] { });
            static private string sText_Aggregation_MIXED = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.MIXED",
                    "MIXED",
                    new object[] { });
            static private string sText_Aggregation_FORMULA = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.FORMULA",
                    "FORMULA",
                    new object[] { });
            static private string sText_Aggregation_AVERAGE_DAYS = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.AVG_DAYS",
                    "Average Weighted with Calendar Days",
                    new object[] { });
            static private string sText_Aggregation_AVERAGE_WORK_DAYS = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.AVG_WDAYS",
                    "Average Weighted with Working Days",
                    new object[] { });
            static private string sText_Aggregation_AVERAGE_NO_ZEROS = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.AVG_NZERO",
                    "Average of Detailed Values That Are Not Zero",
                    new object[] { });
            static private string sText_Aggregation_COUNT_NO_ZEROS = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.CNT_NZERO",
                    "Counter for All Detailed Values That Are Not Zero",
                    new object[] { });
            static private string sText_Aggregation_NO_OPERATION = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.NO_OP", "NO_OPERATION",
                    new object[] { });
            static private string sText_Aggregation_NO_OPERATION_1 = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.NO_OP_1", "NO_OPERATION_1",
                    new object[] { });
            static private string sText_Aggregation_NO_OPERATION_2 = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.NO_OP_2", "NO_OPERATION_2",
                    new object[] { });
            static private string sText_Aggregation_MEDIAN = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.MEDIAN", "Median",
                    new object[] { });
            static private string sText_Aggregation_SIMPLE_LINEAR_REGRESSION_SLOPE = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.SLREG_SLOPE", "Simple Linear Regression Slope",
                    new object[] { });
            static private string sText_Aggregation_SIMPLE_LINEAR_REGRESSION_Y_INTERCEPT = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.SLREG_YINTCPT", "Simple Linear Regression: Y-Intercept",
                    new object[] { });
            static private string sText_Aggregation_SIMPLE_LINEAR_REGRESSION_CORREL_COEF = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.SLREG_CORCOEF", "Simple Linear Regression: Correlation Coefficient",
                    new object[] { });
            static private string sText_Aggregation_NO_HIER_AGGREGATION_1 = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.NO_HIER_AGG_1", "No Aggregation Along Hierarchy",
                    new object[] { });
            static private string sText_Aggregation_NO_HIER_AGGREGATION_2 = CoLanguageOptions
                .GetLocalizedText(
                    "enm.ExcAggregation.NO_HIER_AGG_2", "No Aggregation of Posted Nodes Along the Hierarchy",
                    new object[] { });


            #region plus methods
            /// <summary>
            /// Leaves the mode null; used for the standard aggregation entry.
            /// </summary>
            public CrAggregationMode() { }

            public CrAggregationMode(AggregationMode iAggregationMode)
            {
                mAggregationMode = iAggregationMode;
            }

            public AggregationMode AggregationMode { get { return mAggregationMode; } }


            /// <summary>
            /// Combo display text. A null mode gives the standard text. A known mode gives its
            /// localized text. Any mode not matched below keeps the value of getName(), so new
            /// modes still display something readable.
            /// </summary>
            public override string ToString()
            {
                string result = "";
                // Checked before getName() because the standard entry has no mode to ask for a
                // name.
                if (mAggregationMode == null)
                {
                    return sText_Aggregation_Standard;
                }

                // Default text for modes with no branch below; each matching branch overwrites it.
                result = mAggregationMode.getName();

                if (mAggregationMode.Equals(AggregationMode.AVERAGE))
                {
                    result = sText_Aggregation_AVERAGE;
                }
                else if (mAggregationMode.Equals(AggregationMode.COUNT))
                {
                    result = sText_Aggregation_COUNT;
                }
                else if (mAggregationMode.Equals(AggregationMode.COUNT_DISTINCT))
                {
                    result = sText_Aggregation_COUNT_DSTNCT;
                }
                else if (mAggregationMode.Equals(AggregationMode.DEVIATION))
                {
                    result = sText_Aggregation_DEVIATION;
                }
                else if (mAggregationMode.Equals(AggregationMode.FIRST))
                {
                    result = sText_Aggregation_FIRST;
                }
                else if (mAggregationMode.Equals(AggregationMode.FORMULA))
                {
                    result = sText_Aggregation_FORMULA;
                }
                else if (mAggregationMode.Equals(AggregationMode.LAST))
                {
                    result = sText_Aggregation_LAST;
                }
                else if (mAggregationMode.Equals(AggregationMode.MAX))
                {
                    result = sText_Aggregation_MAX;
                }
                else if (mAggregationMode.Equals(AggregationMode.MIN))
                {
                    result = sText_Aggregation_MIN;
                }
                else if (mAggregationMode.Equals(AggregationMode.MIXED))
                {
                    result = sText_Aggregation_MIXED;
                }
                else if (mAggregationMode.Equals(AggregationMode.NO_AGGREGATION))
                {
                    result = sText_Aggregation_NO_AGGR;
                }
                else if (mAggregationMode.Equals(AggregationMode.NO_POST_AGGREGATION))
                {
                    result = sText_Aggregation_NO_POST_AGGR;
                }
                else if (mAggregationMode.Equals(AggregationMode.SUM))
                {
                    result = sText_Aggregation_SUM;
                }
                else if (mAggregationMode.Equals(AggregationMode.UNKNOWN))
                {
                    result = sText_Aggregation_UNKNOWN;
                }
                else if (mAggregationMode.Equals(AggregationMode.VARIANCE))
                {
                    result = sText_Aggregation_VARIANCE;
                }
                else if (mAggregationMode.Equals(AggregationMode.AVERAGE_DAYS))
                {
                    result = sText_Aggregation_AVERAGE_DAYS;
                }
                else if (mAggregationMode.Equals(AggregationMode.AVERAGE_WORK_DAYS))
                {
                    result = sText_Aggregation_AVERAGE_WORK_DAYS;
                }
                else if (mAggregationMode.Equals(AggregationMode.AVERAGE_NO_ZEROS))
                {
                    result = sText_Aggregation_AVERAGE_NO_ZEROS;
                }
                else if (mAggregationMode.Equals(AggregationMode.COUNT_NOT_ZERO))
                {
                    result = sText_Aggregation_COUNT_NO_ZEROS;
                }
                else if (mAggregationMode.Equals(AggregationMode.NO_OPERATION))
                {
                    result = sText_Aggregation_NO_OPERATION;
                }
                else if (mAggregationMode.Equals(AggregationMode.NO_OPERATION_1))
                {
                    result = sText_Aggregation_NO_OPERATION_1;
                }
                else if (mAggregationMode.Equals(AggregationMode.NO_OPERATION_2))
                {
                    result = sText_Aggregation_NO_OPERATION_2;
                }
                else if (mAggregationMode.Equals(AggregationMode.MEDIAN))
                {
                    result = sText_Aggregation_MEDIAN;
                }
                else if (mAggregationMode.Equals(AggregationMode.SIMPLE_LINEAR_REGRESSION_SLOPE))
                {
                    result = sText_Aggregation_SIMPLE_LINEAR_REGRESSION_SLOPE;
                }
                else if (mAggregationMode.Equals(AggregationMode.SIMPLE_LINEAR_REGRESSION_Y_INTERCEPT))
                {
                    result = sText_Aggregation_SIMPLE_LINEAR_REGRESSION_Y_INTERCEPT;
                }
                else if (mAggregationMode.Equals(AggregationMode.SIMPLE_LINEAR_REGRESSION_CORREL_COEF))
                {
                    result = sText_Aggregation_SIMPLE_LINEAR_REGRESSION_CORREL_COEF;
                }
                else if (mAggregationMode.Equals(AggregationMode.NO_HIER_AGGREGATION_1))
                {
                    result = sText_Aggregation_NO_HIER_AGGREGATION_1;
                }
                else if (mAggregationMode.Equals(AggregationMode.NO_HIER_AGGREGATION_2))
                {
                    result = sText_Aggregation_NO_HIER_AGGREGATION_2;
                }

                return result;
            }

            /// <summary>
            /// Matches either the same wrapper object or, through the wrapped mode's own Equals, a
            /// raw AggregationMode. That second case is what lets SetAggregationMode compare combo
            /// items directly with the model's mode. The standard entry only matches itself,
            /// because its mode is null.
            /// </summary>
            public override bool Equals(object obj)
            {
                bool result = base.Equals(obj);

                if (!result && (mAggregationMode != null))
                {
                    result = mAggregationMode.Equals(obj);
                }

                return result;
            }

            /// <summary>
            /// Hash is identity-based, so wrappers are not meant to be used as keys that should
            /// collapse equal modes.
            /// </summary>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }


            #endregion
        }


        #endregion

        #region data members

        /// <summary>
        /// Set by Init; needed to build characteristic adapters in InitCharacteristics.
        /// </summary>
        private CrQueryView mQueryView;

        /// <summary>
        /// Source of the supported modes, the supported characteristics and the current settings;
        /// null until Init is called.
        /// </summary>
        private CnFormulaModel mFormulaModel;

        /// <summary>
        /// Raised by OnValidationChanged after every selection change. Subscribers come only from
        /// registerValidationEventHandler.
        /// </summary>
        private event ValidationChangedHandler mValidationChangedEvent;

        /// <summary>
        /// Null when nothing is selected or when the standard entry is selected, since that wrapper
        /// carries no mode. Otherwise it is the wrapped mode of the selected item.
        /// </summary>
        public AggregationMode AggregationMode
        {
            get
            {
                CrAggregationMode aggregationMode = mComboAggregationMode.SelectedItem as CrAggregationMode;

                if (aggregationMode == null)
                {
                    return null;
                }

                return aggregationMode.AggregationMode;
            }
        }

        /// <summary>
        /// Null when nothing is selected or the selected item is not a CrQvCharacteristic adapter.
        /// Disabling the combo does not clear its selection, so read AggregationMode first to know
        /// whether this value applies.
        /// </summary>
        public IQvCharacteristic AggregationCharacteristic
        {
            get
            {
                CrQvCharacteristic characteristic = mComboCharacteristic.SelectedItem as CrQvCharacteristic;

                if (characteristic == null)
                {
                    return null;
                }

                return characteristic.Characteristic;
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// The error box starts with the notice that exception aggregation needs an existing
        /// formula. The notice stays there unless a later selection change rewrites the text.
        /// </summary>
        public CnFormulaAggregationControl()
        {
            InitializeComponent();

            mTextBoxError.Text = CoLanguageOptions.GetLocalizedText(
                "lbl.ExcAggregation.FormulaNew",
                "Exception aggregation is only available after formula has been created.",
                new object[] { });

        }

        #endregion

        #region plus methods

        /// <summary>
        /// Must be called before the control is used. It replaces both references and rebuilds the
        /// combos, and a null model leaves them untouched.
        /// </summary>
        internal void Init(
            CrQueryView iQueryView,
            CnFormulaModel iFormulaModel)
        {
            mQueryView = iQueryView;
            mFormulaModel = iFormulaModel;

            InitExceptionAggregation();
        }

        /// <summary>
        /// Wraps the generic handler in a ValidationChangedHandler delegate. Each call adds another
        /// subscription, so registering the same handler twice makes it run twice per change.
        /// </summary>
        internal void registerValidationEventHandler(
            EventHandler<ValidationEventArgs> iValidationChanged)
        {
            mValidationChangedEvent += new ValidationChangedHandler(iValidationChanged);
        }

        /// <summary>
        /// Lists must be filled before anything is selected, because both Set methods search the
        /// combo items. Selecting the mode first means the characteristic combo's enabled state is
        /// already set when the characteristic is preselected. Setting a selection can run
        /// SelectedIndexChanged, so subscribers may be notified during Init.
        /// </summary>
        private void InitExceptionAggregation()
        {
            if (mFormulaModel == null)
            {
                return;
            }

            // When unsupported, both combos stay empty and the constructor's notice remains
            // visible.
            if (!mFormulaModel.SupportsExceptionAggregation())
            {
                return;
            }

            InitAggregationModes();
            InitCharacteristics();
            SetAggregationMode();
            SetCharacteristic();
        }

        /// <summary>
        /// Preselects the model's stored reference characteristic by comparing each adapter's
        /// Characteristic with it. The loop does not stop at a match, so with duplicates the last
        /// matching item is selected. With no stored value or no match, the selection is left
        /// unchanged.
        /// </summary>
        private void SetCharacteristic()
        {
            IQvCharacteristic iQvCharacteristic = mFormulaModel.TryGetExceptionCharacteristic();

            if (iQvCharacteristic == null)
            {
                return;
            }

            object itemToSet = null;

            foreach (object item in mComboCharacteristic.Items)
            {
                CrQvCharacteristic crQvCharacteristic = item as CrQvCharacteristic;

                // Skips adapters of other types so the Characteristic access below cannot fail on
                // them.
                if (crQvCharacteristic == null)
                {
                    continue;
                }

                if (crQvCharacteristic.Characteristic.Equals(iQvCharacteristic))
                {
                    itemToSet = item;
                }
            }

            if (itemToSet != null)
            {
                mComboCharacteristic.SelectedItem = itemToSet;
            }
        }

        /// <summary>
        /// Starts from the standard entry so there is always a selection, even when the model has
        /// no mode or its mode is not in the list. For example, a model returning MEDIAN when
        /// MEDIAN is not a supported mode leaves the standard entry selected.
        /// </summary>
        private void SetAggregationMode()
        {
            mComboAggregationMode.SelectedItem = CrAggregationMode.StandardAggregation;

            AggregationMode aggregationMode = mFormulaModel.TryGetAggregationMode();

            if (aggregationMode == null)
            {
                return;
            }

            object itemToSet = null;

            foreach (object item in mComboAggregationMode.Items)
            {
                // Uses CrAggregationMode.Equals, which compares the wrapped mode with the raw
                // mode. The standard entry never matches here.
                if (item.Equals(aggregationMode))
                {
                    itemToSet = item;
                }
            }

            if (itemToSet != null)
            {
                mComboAggregationMode.SelectedItem = itemToSet;
            }
        }

        /// <summary>
        /// Rebuilds the mode list with the standard entry always first at index 0. A null or empty
        /// supported list leaves only that entry, so the user can still choose standard
        /// aggregation.
        /// </summary>
        private void InitAggregationModes()
        {
            if (mFormulaModel == null)
            {
                return;
            }

            mComboAggregationMode.Items.Clear();
            mComboAggregationMode.Items.Add(CrAggregationMode.StandardAggregation);

            List<AggregationMode> supportedAggregationModes =
                mFormulaModel.GetSupportedAggregationModes();

            if (supportedAggregationModes == null)
            {
                return;
            }

            if (supportedAggregationModes.Count == 0)
            {
                return;
            }

            foreach (AggregationMode item in supportedAggregationModes)
            {
                // One new wrapper per supported mode, added in the order the model returns them.
                CrAggregationMode crAggregationMode = new CrAggregationMode(item);
                mComboAggregationMode.Items.Add(crAggregationMode);
            }

        }

        /// <summary>
        /// Rebuilds the characteristic list from the model's supported characteristics. Each one is
        /// wrapped in an adapter built against the stored query view. The adapter is added as an
        /// object, and the other members only use items that turn out to be CrQvCharacteristic.
        /// </summary>
        private void InitCharacteristics()
        {
            // Without a query view no adapters can be built, so the previous items are kept.
            if (mQueryView == null)
            {
                return;
            }

            if (mFormulaModel == null)
            {
                return;
            }

            mComboCharacteristic.Items.Clear();

            List<IQvCharacteristic> characteristics = mFormulaModel.GetSupportedExceptionAggregationCharacteristics();

            foreach (var item in characteristics)
            {
                object modelAdapter = CnSession.Instance.BicsFactory.createModelAdapter(item, mQueryView);
                mComboCharacteristic.Items.Add(modelAdapter);
            }

        }

        /// <summary>
        /// Standard aggregation, or no mode at all, needs no characteristic and is valid. A
        /// specific mode is valid only with a characteristic selected: for example, SUM with
        /// nothing chosen in the characteristic combo gives false.
        /// </summary>
        internal bool IsValid()
        {
            if (AggregationMode == null)
            {
                return true;
            }

            if (AggregationCharacteristic == null)
            {
                return false;
            }

            return true;
        }

        #region Event notificaton

        /// <summary>
        /// Notifiera för validitet
        /// </summary>
        protected virtual void OnValidationChanged(ValidationEventArgs iEventArgs)
        {
            // The null check means a change with no registered handlers does nothing.
            if (mValidationChangedEvent != null)
            {
                mValidationChangedEvent(this, iEventArgs);
            }
        }

        /// <summary>
        /// Shared by both combos. Only a change of mode affects whether the characteristic combo is
        /// enabled. Both combos then revalidate, clear the error text when valid or show the
        /// incomplete-selection message when not, and notify subscribers with the result.
        /// </summary>
        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compared by reference, so only the mode combo toggles the characteristic combo.
            if (sender == mComboAggregationMode)
            {
                EnableComboCharacteristic();
            }

            bool retval = IsValid();
            if (retval)
            {
                // Clearing the text also removes the constructor's initial notice once a valid
                // selection is made.
                mTextBoxError.Text = "";
            }
            else
            {
                mTextBoxError.Text = CoLanguageOptions.GetLocalizedText("lbl.ExcAggregation.Invalid",
                        "Exception aggregation selection incomplete.",
                        new object[] { });
            }

            // The event is raised whether or not validity actually changed, so subscribers receive
            // the result after every selection change.
            ValidationEventArgs eventArgs = new ValidationEventArgs();
            eventArgs.ValidationResult = retval;

            OnValidationChanged(eventArgs);
        }

        /// <summary>
        /// Disables the characteristic combo first, so it stays disabled for the standard entry.
        /// For any other wrapper it is enabled only when a mode is wrapped. Its current selection
        /// is kept either way.
        /// </summary>
        private void EnableComboCharacteristic()
        {
            mComboCharacteristic.Enabled = false;

            CrAggregationMode aggregationMode = mComboAggregationMode.SelectedItem as CrAggregationMode;

            // Called on the shared instance so that the reference match in Equals identifies the
            // standard entry.
            if (CrAggregationMode.StandardAggregation.Equals(aggregationMode))
            {
                return;
            }

            mComboCharacteristic.Enabled = aggregationMode.AggregationMode != null;

        }
        #endregion

        #endregion
    }
}
