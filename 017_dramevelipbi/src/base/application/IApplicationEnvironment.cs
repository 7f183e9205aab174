/*
 * Adds three things to the application settings and session settings/locale contracts: access to a
 * connection pool, a factory method for number formatters and a GMT time zone. Only
 * IApplicationSettings is listed in the Implements attribute for the Java side, and it already
 * extends both session interfaces.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.formatter;

namespace dramevel.ip.bi.@base.application
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.IApplicationSettings"})]
	public interface IApplicationEnvironment : IApplicationSettings, dramevel.ip.bi.@base.service.session.ISessionSettings, dramevel.ip.bi.@base.service.session.ISessionLocale
	{
		IConnectionPool getConnectionPool();

		INumberFormatterBase createNumberFormatter();

		// Returns a java.util.TimeZone rather than a .NET time zone, so callers work with the Java
		// date API.
		global::java.util.TimeZone getGmtTimeZone();
	}
}
