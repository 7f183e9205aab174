/*
 * Hands out localizations through a factory held in a static field. The static constructor first
 * calls LocalizationService.mm() and then creates a LocalizationServiceSingletonFactory, so the
 * field is set before init or getInstanceWithDefault can run. Both methods pass that same factory
 * to LocalizationService.grantInstance. getInstanceWithDefault casts the returned object to
 * ILocalizationServiceFactory and asks it for the localization of the given locale.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.service.impl;
using java.util;

namespace dramevel.ip.bi.@base.service.localization.impl {
    public class DefaultLocalizationService : LocalizationService {
	    [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
	    [Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/localization/ILocalizationServiceFactory;>;")]
	    private static ServiceSingleton.Factory FACTORY ;

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [SpecialName]
	    public static void cqq() {
	    }

	    [LineNumberTable(new byte[] { 159, 138, 101, 234, 69 })]
	    static DefaultLocalizationService() {
		    LocalizationService.mm();
		    DefaultLocalizationService.FACTORY = (ServiceSingleton.Factory) new LocalizationServiceSingletonFactory();
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 159, 170, 103 })]
	    private DefaultLocalizationService(Locale locale) : base(locale) {}
	    
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 159, 179, 107 })]
	    public static void init() {
		    LocalizationService.grantInstance(DefaultLocalizationService.FACTORY);
	    }
	
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(47)]
	    public static ILocalization getInstanceWithDefault(Locale locale) {
		    // The cast expects grantInstance to return an object implementing
		    // ILocalizationServiceFactory for this factory; any other object raises an
		    // InvalidCastException here.
		    return ((ILocalizationServiceFactory) LocalizationService.grantInstance(DefaultLocalizationService.FACTORY)).getLocalization(locale);
	    }
    }
}
