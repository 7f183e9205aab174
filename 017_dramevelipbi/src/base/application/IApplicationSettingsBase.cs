/*
 * Writable counterpart of IApplicationSettings, adding setters for the user context, the statistic
 * and system message managers, the object factory, the static-cache flag and the client name. It
 * also adds a set of admin parameters and an RFC language with their getters. It joins the session
 * settings and locale base interfaces, so one implementing object covers both the application and
 * the session configuration.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.service.objectfactory;

namespace dramevel.ip.bi.@base.application
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.IApplicationSettings",
		"dramevel.ip.bi.base.service.session.ISessionSettingsBase"})]
	public interface IApplicationSettingsBase : IApplicationSettings, dramevel.ip.bi.@base.service.session.ISessionSettings, dramevel.ip.bi.@base.service.session.ISessionLocale, dramevel.ip.bi.@base.service.session.ISessionSettingsBase, dramevel.ip.bi.@base.service.session.ISessionLocaleBase
	{
		void setUserContext(IApplicationUser iau);

		void setStatisticManager(IStatisticManagerBase ismb);

		void setSystemMessageManager(ISystemMessageManager ismm);

		[Obsolete]
		void setObjectFactory(IObjectFactory iof);

		void setUseStaticCache(bool b);

		// Takes no argument and returns nothing; IApplicationSettings.isResetStaticCachesOnce is
		// the read side of this call.
		void resetStaticCachesOnce();

		// IApplicationSettings already declares getClientName; a single public getClientName in an
		// implementing class satisfies both declarations.
		string getClientName();

		void setClientName(string s);

		// In C# this is a raw java.util.Set; the element type exists only in the Signature
		// attribute, so nothing checks what is added to it.
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;)V")]
		void setRSAdminParameters(global::java.util.Set s);

		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;")]
		global::java.util.Set getRSAdminParameters();

		// Paired with getRfcLanguage below; both carry the language as a plain string.
		void setRfcLanguage(string s);

		string getRfcLanguage();
	}
}
