/*
 * Caches currency and unit objects built from a text code, as a hash map from a (code, currency
 * flag) key to the created object. Each distinct pair is created once and then reused. get checks
 * the map through one reusable probe key and, on a miss, creates a new object and stores it under
 * a fresh key. The same code can therefore be held twice, once as a currency and once as a unit.
 * Null or empty codes are never stored and yield null.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset {
    public class RelRsCurrencyUnitContainer : java.util.HashMap {
        /// <summary>
        /// Probe key reused by every get so that no key is allocated per lookup. It is overwritten
        /// on each call, which is why it is never put into the map itself.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsCurrencyUnitContainer.CurrencyUnitMapKey lookup;
        private const long serialVersionUID = -4480815811812951925L;
        /// <summary>
        /// Returns the cached object for the pair or creates one on a miss. For example, get("EUR",
        /// true) followed by get("EUR", false) creates two separate objects, and repeating either
        /// call returns the stored one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)134, (byte)99, (byte)113, (byte)162, (byte)98, (byte)108, (byte)107, (byte)109, (byte)101, (byte)141, (byte)146, (byte)107, (byte)109, (byte)148 })]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit @get(string currencyUnitString, bool isCurrency) {
            if (currencyUnitString == null || java.lang.String.instancehelper_length(currencyUnitString) == 0) {
                return null;
            }
            object currencyUnit = null;
            // On an empty map the probe is skipped, so the first call always creates.
            if (size() > 0) {
                if ((object)lookup == null) {
                    lookup = new RelRsCurrencyUnitContainer.CurrencyUnitMapKey(currencyUnitString, isCurrency);
                } else {
                    lookup.@set(currencyUnitString, isCurrency);
                }
                currencyUnit = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit)@get((object)lookup);
            }
            if (currencyUnit == null) {
                dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsCurrencyUnitBasedOnString.dix();
                RelRsCurrencyUnitBasedOnString created = new RelRsCurrencyUnitBasedOnString(currencyUnitString, isCurrency);
                // A fresh key is stored rather than lookup, because the next get overwrites lookup
                // and would change a key already in the map, breaking later lookups.
                put(new RelRsCurrencyUnitContainer.CurrencyUnitMapKey(currencyUnitString, isCurrency), created);
                currencyUnit = created;
            }
            return (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit)currencyUnit;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)164, (byte)102 })]
        public RelRsCurrencyUnitContainer() {
        }
        [IKVM.Attributes.SourceFileAttribute("RelRsCurrencyUnitContainer.java")]
        [IKVM.Attributes.InnerClassAttribute((string)null, IKVM.Attributes.Modifiers.Static)]
        [IKVM.Attributes.ImplementsAttribute(new string[] { "java.io.Serializable" })]
        internal sealed class CurrencyUnitMapKey : java.lang.Object, java.io.Serializable {
            internal string currencyUnit;
            internal bool isCurrency;
            private const long serialVersionUID = 4005319959617218946L;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)127, (byte)99, (byte)104, (byte)103, (byte)103 })]
            internal CurrencyUnitMapKey(string currencyUnit, bool isCurrency) {
                this.currencyUnit = currencyUnit;
                this.isCurrency = isCurrency;
            }
            internal void @set(string currencyUnit, bool isCurrency) {
                this.currencyUnit = currencyUnit;
                this.isCurrency = isCurrency;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)26, (byte)107, (byte)142 })]
            public override int hashCode() {
                if (currencyUnit != null) {
                    return currencyUnit.GetHashCode();
                }
                return 0;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)37, (byte)113, (byte)103, (byte)107, (byte)159, (byte)1, (byte)159, (byte)12 })]
            public override bool equals(object other) {
                if (other != null && other is dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsCurrencyUnitContainer.CurrencyUnitMapKey) {
                    dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsCurrencyUnitContainer.CurrencyUnitMapKey key = (RelRsCurrencyUnitContainer.CurrencyUnitMapKey)other;
                    if (currencyUnit == null) {
                        if (key.currencyUnit == null && isCurrency == key.isCurrency) {
                            return true;
                        }
                        return false;
                    }
                    if (isCurrency == key.isCurrency && java.lang.String.instancehelper_equals(currencyUnit, (object)key.currencyUnit)) {
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }
    }
}
