/*
 * Localization bound to the English locale that forwards every lookup to the localization service
 * instance obtained for that locale. The constructor fetches this delegate once. If it is null,
 * each method returns null instead of forwarding. Overloads without a locale argument supply the
 * English locale, and overloads that take one pass the caller's locale through unchanged.
 */
namespace dramevel.ip.bi.web.metadata.impl
{
	
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.service.localization.ILocalization" })]
	public class EnglishLocalization : java.lang.Object, dramevel.ip.bi.@base.service.localization.ILocalization
	{
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private java.util.Locale m_locale;
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.service.localization.ILocalization m_localization;
		
		
		// The private constructor is reachable only through this one, so every instance uses
		// Locale.ENGLISH.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 171, 107 })]
		internal EnglishLocalization() : 
				this(java.util.Locale.ENGLISH)
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 179, 136, 103, 209 })]
		private EnglishLocalization(java.util.Locale locale)
		{
			this.m_locale = locale;
			// Looked up once here. Every method below uses this stored delegate rather than asking
			// the service again.
			this.m_localization = dramevel.ip.bi.@base.service.localization.LocalizationService.getInstance(this.m_locale);
		}
		
		public virtual java.util.Locale getLocale()
		{
			return this.m_locale;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 11, 107, 130 })]
		public virtual dramevel.ip.bi.@base.service.localization.ILocalizableText getLocalizableText(java.lang.Class classForLocalization, string key)
		{
			// A null delegate makes every lookup return null rather than throw, so callers must
			// cope with a null result.
			if (this.m_localization == null)
			{
				return null;
			}
			return this.m_localization.getLocalizableText(classForLocalization, key);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 25, 107, 130 })]
		public virtual dramevel.ip.bi.@base.service.localization.ILocalizableText getLocalizableText(java.lang.Class classForLocalization, string key, object[] arguments)
		{
			if (this.m_localization == null)
			{
				return null;
			}
			return this.m_localization.getLocalizableText(classForLocalization, key, arguments);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 39, 107, 130 })]
		public virtual string getLocalizedString(java.lang.Class classForLocalization, string key, java.util.Locale locale)
		{
			// The explicit locale wins over m_locale: a German locale passed here is forwarded as
			// given. The instance stays English only for the overloads without a locale.
			if (this.m_localization == null)
			{
				return null;
			}
			return this.m_localization.getLocalizedString(classForLocalization, key, locale);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 53, 107, 130 })]
		public virtual string getLocalizedString(java.lang.Class classForLocalization, string key, object[] arguments, java.util.Locale locale)
		{
			if (this.m_localization == null)
			{
				return null;
			}
			return this.m_localization.getLocalizedString(classForLocalization, key, arguments, locale);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 66, 107, 130 })]
		public virtual string getLocalizedString(java.lang.Class classForLocalization, string key)
		{
			// Fills in m_locale, which is English, and forwards to the delegate's three-argument
			// overload.
			if (this.m_localization == null)
			{
				return null;
			}
			return this.m_localization.getLocalizedString(classForLocalization, key, this.m_locale);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 80, 107, 130 })]
		public virtual string getLocalizedString(java.lang.Class classForLocalization, string key, object[] arguments)
		{
			// Same as the overload above but with message arguments. They go to the delegate's
			// four-argument overload with m_locale appended.
			if (this.m_localization == null)
			{
				return null;
			}
			return this.m_localization.getLocalizedString(classForLocalization, key, arguments, this.m_locale);
		}
	}
}
