/*
 * Presents one currency string from a provider as a result-set currency unit that never has a unit
 * of measure or mixed currencies. Every answer depends on whether that string is empty, meaning
 * null or zero length. An empty string gives no currency and blank text. Otherwise the string
 * itself is the formatted currency, and it is placed after the number as the suffix. The currency
 * element is built on first request and cached, and every array handed out is a clone, so callers
 * cannot change the shared empty arrays or the cache.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency
{
    using java.lang;
    using IRsCurrencyElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyElement;
    using IRsCurrencyUnit = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit;
    using IRsUnitElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsUnitElement;

    public class RsCurrencyUnitBasedOnString : Object, IRsCurrencyUnit
    {
        // Calling it runs the static initialization of the class first.
        public static void bfw()
        {
        }

        /// <summary>
        /// Zero-length arrays shared by all instances; they are cloned before being returned.
        /// </summary>
        private static RsUnitElement[] EMPTY_UNIT_ELEMENTS;
        private static RsCurrencyElement[] EMPTY_CURRENCY_ELEMENTS;
        private readonly string providerCurrencyUnit;
        /// <summary>
        /// Null until getCurrencies is first called on a non-empty string; after that it holds
        /// exactly one element.
        /// </summary>
        private IRsCurrencyElement[] currencyElements;

        public RsCurrencyUnitBasedOnString(string providerCurrencyUnit)
        {
            this.providerCurrencyUnit = providerCurrencyUnit;
        }

        public virtual bool isEmpty()
        {
            // Null and "" both count as empty; whitespace-only text does not, so " " is a
            // currency.
            if (providerCurrencyUnit != null && String.instancehelper_length(providerCurrencyUnit) != 0)
            {
                return false;
            }
            return true;
        }

        public virtual string getFormatted()
        {
            if (isEmpty())
            {
                return "";
            }
            return providerCurrencyUnit;
        }

        static RsCurrencyUnitBasedOnString()
        {
            EMPTY_UNIT_ELEMENTS = new RsUnitElement[0];
            EMPTY_CURRENCY_ELEMENTS = new RsCurrencyElement[0];
        }

        public virtual bool hasCurrency()
        {
            return !isEmpty();
        }

        public virtual bool hasUnit()
        {
            return false;
        }

        public virtual bool isMixedCurrency()
        {
            return false;
        }

        public virtual bool isMixedUnit()
        {
            return false;
        }

        public virtual IRsUnitElement[] getUnits()
        {
            // This class never has units, so callers always get a new empty array.
            return (IRsUnitElement[])Object.instancehelper_clone(EMPTY_UNIT_ELEMENTS);
        }

        public virtual IRsCurrencyElement[] getCurrencies()
        {
            if (isEmpty())
            {
                return (IRsCurrencyElement[])Object.instancehelper_clone(EMPTY_CURRENCY_ELEMENTS);
            }
            // The element is built once and reused. Safe reuse relies on providerCurrencyUnit
            // being readonly, so the cached element cannot go stale.
            if (currencyElements == null)
            {
                currencyElements = new IRsCurrencyElement[1];
                currencyElements[0] = new RsCurrencyElementBasedOnString(providerCurrencyUnit);
            }
            return (IRsCurrencyElement[])Object.instancehelper_clone(currencyElements);
        }

        public virtual string getFormattedCurrencies()
        {
            return getFormatted();
        }

        /// <summary>
        /// The currency never comes before the number; all currency text goes after it, through
        /// getFormattedCurrenciesAfterNumbers and getSuffix.
        /// </summary>
        public virtual string getFormattedCurrenciesBeforeNumber()
        {
            return "";
        }

        public virtual string getFormattedCurrenciesAfterNumbers()
        {
            return getFormatted();
        }

        public virtual string getFormattedUnits()
        {
            return "";
        }

        /// <summary>
        /// No prefix is ever produced; the currency text is returned by getSuffix instead.
        /// </summary>
        public virtual string getPrefix()
        {
            return "";
        }

        public virtual string getSuffix()
        {
            return getFormatted();
        }
    }
}
