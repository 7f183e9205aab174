/*
 * Builds launcher URLs by appending a query string, made from an optional parameter list, to a
 * fixed path prefix. Each public overload takes its path from an overridable getter (the default
 * prefix, optionally with a suffix, or the 2x/3x prefix). It also takes a flag saying whether that
 * prefix already holds parameters, and passes both to one private builder that picks the
 * separator. The static constructor creates the factory that init registers with the base service.
 */
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.impl;
using dramevel.ip.bi.@base.service.urlgenerator;
using dramevel.ip.bi.@base.service.urlgenerator.impl;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.service.urlgenerator.impl
{
	public class DefaultUrlGeneratorService : UrlGeneratorService
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final), Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/urlgenerator/IUrlGenerator;>;")]
		private static ServiceSingleton.Factory FACTORY;

		private const string PORTAL_LAUNCHER_URL_PREFIX = "/irj/servlet/prt/portal/prtroot/pcd!3aportal_content!2fdramevel.pct!2fplatform_add_ons!2fdramevel.ip.bi!2fiViews!2fdramevel.ip.bi.bex";

		private const string DEFAULT_LAUNCHER_URL_PREFIX = "/web.do";

		private const string PORTAL_LAUNCHER_URL_2X_3X_PREFIX = "/irj/servlet/prt/portal/prtroot/pcd!3aportal_content!2fdramevel.pct!2fplatform_add_ons!2fdramevel.ip.bi!2fiViews!2fdramevel.ip.bi.bex3x";

		[LineNumberTable(12), MethodImpl(MethodImplOptions.NoInlining)]
		public DefaultUrlGeneratorService()
		{
		}

		/// <summary>
		/// Registers the factory built in the static constructor; the field is set by then, because
		/// the static constructor runs before any static method body.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 167, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public new static void init()
		{
			UrlGeneratorService.grantInstance(DefaultUrlGeneratorService.FACTORY);
		}

		/// <summary>
		/// Overridable hook read on every getLauncherUrl call, so a subclass changes the prefix
		/// without touching the builder.
		/// </summary>
		protected internal virtual string getDefaultUrl()
		{
			return "/web.do";
		}

		/// <summary>
		/// When an override returns true, the builder joins the query with "&amp;" instead of "?".
		/// </summary>
		protected internal virtual bool getDefaultUrlPrefixContainsParameters()
		{
			return false;
		}

		/// <summary>
		/// Joins path, separator and query. A null parameter list leaves the query empty but the
		/// separator is still added, so null with the default prefix yields "/web.do?".
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 130, 163, 102, 134, 237, 71, 102,
			126, 101, 190
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private string getLauncherUrl(string path, IParameterList parameterList, bool defaultUrlPrefixContainsParameters)
		{
			int containsParameters = defaultUrlPrefixContainsParameters ? 1 : 0;
			string query = "";
			if (parameterList != null)
			{
				query = ParameterConverter.convertToQueryString(parameterList, "", true);
			}
			string result;
			if (containsParameters != 0)
			{
				result = path + "&" + query;
			}
			else
			{
				result = path + "?" + query;
			}
			return result;
		}

		protected internal virtual string get2x3xDefaultUrl()
		{
			return "/irj/servlet/prt/portal/prtroot/pcd!3aportal_content!2fdramevel.pct!2fplatform_add_ons!2fdramevel.ip.bi!2fiViews!2fdramevel.ip.bi.bex3x";
		}

		protected internal virtual bool get2x3xDefaultUrlPrefixContainsParameters()
		{
			return false;
		}

		[LineNumberTable(new byte[]
		{
			159, 139, 133, 234, 95
		})]
		static DefaultUrlGeneratorService()
		{
			DefaultUrlGeneratorService.FACTORY = new UrlGeneratorFactory();
		}

		[LineNumberTable(new byte[]
		{
			25, 103, 111
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string getLauncherUrl(IParameterList parameterList)
		{
			string defaultUrl = this.getDefaultUrl();
			string result = this.getLauncherUrl(defaultUrl, parameterList, this.getDefaultUrlPrefixContainsParameters());
			return result;
		}

		[LineNumberTable(new byte[]
		{
			39, 103, 118, 151, 111
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string getLauncherUrl(IParameterList parameterList, string suffix)
		{
			string url = this.getDefaultUrl();
			// Null and empty suffixes are both skipped and give the same URL as the one-argument
			// overload; a suffix "/x" gives "/web.do/x?" followed by the query.
			if (suffix != null && !java.lang.String.instancehelper_equals(suffix, ""))
			{
				url += suffix;
			}
			string result = this.getLauncherUrl(url, parameterList, this.getDefaultUrlPrefixContainsParameters());
			return result;
		}

		/// <summary>
		/// Builds the URL the same way, but with the 2x/3x prefix and that prefix's own parameters
		/// flag, both overridable.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			52, 103, 111
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string get2x3xLauncherUrl(IParameterList parameterList)
		{
			string path = this.get2x3xDefaultUrl();
			string result = this.getLauncherUrl(path, parameterList, this.get2x3xDefaultUrlPrefixContainsParameters());
			return result;
		}

		public override void serviceShutdown()
		{
		}
	}
}
