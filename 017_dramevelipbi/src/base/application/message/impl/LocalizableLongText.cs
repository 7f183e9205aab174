/*
 * Holds a localizable text that is built from an application, a localization class, a key and
 * arguments, all passed straight to LocalizableTextBase. getText resolves it for a locale, and the
 * three getters return the key, arguments and classForLocalization values kept by the base.
 */
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.constants;
namespace dramevel.ip.bi.@base.application.message.impl {
	sealed class LocalizableLongText : LocalizableTextBase {
		[LineNumberTable(new byte[] {
			159, 163, 107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LocalizableLongText(IApplication application, Class localizationClass, string key, object[] arguments) : base(application, localizationClass, key, arguments) {
		}
		[LineNumberTable(new byte[] {
			159, 171, 136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getText(Locale locale) {
			// The base lookup's result is returned unchanged; this class adds no formatting or
			// post-processing of its own.
			string localizedText = getLocalizedText(locale);
			return localizedText;
		}
		public string getKey() {
			return key;
		}
		public object[] getArguments() {
			return arguments;
		}
		public Class getLocalizationClass() {
			return classForLocalization;
		}
	}
}
