using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.CurrencyTranslation
{
    /// <summary>
    /// This class wraps IQvCurrencyTranslationMode to make it nullable and to return all text properties
    /// </summary>
    public class CrCurrencyTranslationMode
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCurrencyTranslationMode">Instance we want to wrap, can be null</param>
        public CrCurrencyTranslationMode(IQvCurrencyTranslationMode iCurrencyTranslationMode)
        {
            // Null is allowed and stands for no conversion.
            mCurrencyTranlationMode = iCurrencyTranslationMode;
        }

        /// <summary>
        /// The wrapped object
        /// </summary>
        public IQvCurrencyTranslationMode CurrencyTranslationMode => mCurrencyTranlationMode;

        /// <summary>
        /// Print the texts 
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // When nothing is wrapped, the localized "No Conversion" text is shown.
            string name = mNoConversion;
            if (mCurrencyTranlationMode != null)
            {
                name = mCurrencyTranlationMode.getText();
            }
            return name;
        }

        public override bool Equals(Object obj)
        {
            // The wrapper is equal to itself, or to anything its wrapped mode counts as equal,
            // including that raw mode object.
            bool result = base.Equals(obj);
            if (!result && mCurrencyTranlationMode != null)
            {
                result = mCurrencyTranlationMode.Equals(obj);
            }
            return result;
        }

        public override int GetHashCode()
        { 
            // The hash comes from the wrapper instance and does not depend on the wrapped mode.
            return base.GetHashCode(); 
        }

        // Static properties with texts -->

        /// <summary>
        /// No Conversion
        /// </summary>
        public static string mNoConversion = CoLanguageOptions.GetLocalizedText("lbl.CurrencyConversionTypeNo", "No Conversion");

        // <-- End static properties with texts

        // Private attributes -->

        /// <summary>
        /// The wrapped currency translation mode
        /// </summary>
        private IQvCurrencyTranslationMode mCurrencyTranlationMode;

        // <-- End Private attributes
    }

}
