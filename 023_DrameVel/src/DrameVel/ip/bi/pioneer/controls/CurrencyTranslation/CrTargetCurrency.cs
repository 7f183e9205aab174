using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.CurrencyTranslation
{
    /// <summary>
    /// This class wraps IQvTargetCurrency to make it nullable and to return all text properties
    /// </summary>
    public class CrTargetCurrency
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iTargetCurrency">Instance we want to wrap, can be null</param>
        public CrTargetCurrency(IQvTargetCurrency iTargetCurrency)
        {
            // Null is allowed and stands for showing the original currency.
            mTargetCurrency = iTargetCurrency;
        }

        /// <summary>
        /// The wrapped object
        /// </summary>
        public IQvTargetCurrency TargetCurrency => mTargetCurrency;

        /// <summary>
        /// Print the texts 
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        { 
            // When nothing is wrapped, the localized "Display Original Currency" text is shown.
            string name = mNoTargetCurrency;
            if (mTargetCurrency != null)
            {
                name = mTargetCurrency.getText();
            }
            return name;
        }

        public override bool Equals(Object obj)
        {
            // The wrapper is equal to itself, or to anything its wrapped currency counts as equal,
            // including that raw currency object.
            bool result = base.Equals(obj);
            if (!result && mTargetCurrency != null)
            {
                result = mTargetCurrency.Equals(obj);
            }
            return result;
        }

        public override int GetHashCode()
        {
            // The hash comes from the wrapper instance and does not depend on the wrapped
            // currency.
            return base.GetHashCode();
        }

        // Static properties with texts -->

        /// <summary>
        /// No Target Currency
        /// </summary>
        public static string mNoTargetCurrency = CoLanguageOptions.GetLocalizedText("lbl.CurrencyNo", "Display Original Currency");

        // <-- End Static properties with texts

        // Private attributes -->

        /// <summary>
        /// The wrapped target currency
        /// </summary>
        private IQvTargetCurrency mTargetCurrency;

        // <-- End Private attributes
    }
}
