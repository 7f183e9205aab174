/*
 * Hands out localization objects: each getLocalization call builds a new DefaultLocalization for
 * the requested locale. The factory keeps no state, so serviceShutdown has nothing to release.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.localization.impl {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.localization.ILocalizationServiceFactory" })]
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
    internal sealed class DefaultLocalizationFactory : java.lang.Object, ILocalizationServiceFactory, ICoreService {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(11)]
        internal DefaultLocalizationFactory() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(18)]
        public ILocalization getLocalization(java.util.Locale locale) {
            // A fresh instance is made on every call with no caching by locale, so two callers
            // never share one localization object through this factory.
            return new DefaultLocalization(locale);
        }
        public void serviceShutdown() {
        }
    }
}
