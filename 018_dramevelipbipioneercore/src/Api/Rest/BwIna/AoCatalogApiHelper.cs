/*
 * Extension methods on RestConnection that fetch or search the Analysis Office catalog of a BW INA
 * system over REST. Each public method first checks the connection through GetApiBasePath, builds
 * a relative path and sends a GET whose response is deserialized into AoCatalogResult. Any
 * failure, including a failed argument check, is swallowed and reported as null.
 */
using System;
using System.Threading.Tasks;

using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
using dramevel.ip.bi.pioneer.core.models.BwIna;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.BwIna
{
	public static class AoCatalogApiHelper
	{
		private static string GetApiBasePath(RestConnection restConnection)
		{
			if (restConnection == null)
			{
				throw new ArgumentNullException(nameof(restConnection));
			}

			// Only connections whose HttpSystemInfo is a CoBwInaSystemInfo are accepted; the
			// public callers turn this exception into a null result.
			if (!(restConnection.HttpSystemInfo is CoBwInaSystemInfo))
			{
				throw new ArgumentException(@"RestConnection must belong to an BW INA System", nameof(restConnection));
			}

			return "sap/bw/ina/ao/catalogs";
		}

		public static async Task<AoCatalogResult> GetFullAoCatalogAsync(this RestConnection restConnection)
		{
			try
			{
				var basePath = GetApiBasePath(restConnection);
				return await restConnection
					.GetAsync<AoCatalogResult>(basePath)
					.ConfigureAwait(false);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static AoCatalogResult GetFullAoCatalog(this RestConnection restConnection)
		{
			try
			{
				var basePath = GetApiBasePath(restConnection);
				return restConnection.Get<AoCatalogResult>(basePath);
			}
			catch (Exception)
			{
			}
			return null;
		}

		public static AoCatalogResult SearchAoCatalog(this RestConnection restConnection, string searchString, bool inKey, bool inDescription, string catalogs)
		{
			// The log line uses null-conditional access because the connection is only checked
			// inside the try below.
			TraceLog.Debug($@"Searching AO Catalog for '{searchString}' in {restConnection?.SystemInfo?.Alias}");
			try
			{
				var basePath = GetApiBasePath(restConnection);
				var encoded = Uri.EscapeDataString(searchString);
				// The search text is escaped, but catalogs is appended exactly as given.
				basePath += "/search?searchToken=" + encoded + "&catalogs=" + catalogs;
				// With both flags set no searchProperties parameter is sent. With only inKey the
				// value is KEY, and with only inDescription it is TEXT. With neither flag,
				// searchtype stays null and the parameter is sent with an empty value.
				if (!inKey || !inDescription)
				{
					var searchtype = null as string;
					if (inKey)
					{
						searchtype = "KEY";
					}

					if (inDescription)
					{
						searchtype = "TEXT";
					}

					basePath += "&searchProperties=" + searchtype;
				}

				var result = restConnection.Get<AoCatalogResult>(basePath);
				return result;
			}
			catch (Exception)
			{
			}
			return null;
		}
	}
}
