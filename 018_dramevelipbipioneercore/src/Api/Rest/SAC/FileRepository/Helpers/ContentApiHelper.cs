/*
 * Extension methods on RestConnection for a SAC content library: browsing folders, reading,
 * searching, renaming, staging deletion, downloading and uploading workbook resources. JSON
 * operations serialize a request object and POST it to the contentlib REST path. File transfers
 * use a separate File.xsjs path, with their query parameters built into the URL. Every server call
 * runs inside a WithCsrfIna scope. Both path builders dereference the connection's SystemInfo to
 * read the tenant.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mime;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data;

using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization;
using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
using dramevel.ip.bi.pioneer.core.selector;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Helpers
{
	public static class ContentApiHelper
	{
		/// <summary>
		/// Prefix of a user's private root folder id; see GetUserRootFolder.
		/// </summary>
		public const string PrivateUserPrefix = "PRIVATE_";

		public static async Task<ResourceTree> GetRepoViewAsync(this RestConnection restConnection, Resource folder = null)
		{
			// Without a folder, the view for the connection's EpmUser is requested; with one, the
			// request is built from that folder. The folder is also handed to FromRepoView
			// together with the response.
			var request = folder == null ? new GetRepoViewRequest(restConnection.EpmUser) : new GetRepoViewRequest(folder) as GetRepoViewRequest;

			var basePath = GetApiBasePath(restConnection);
			var requestString = JsonConvert.SerializeObject(request, Formatting.Indented);
			
			using (restConnection.WithCsrfIna())
			{
				var result = await restConnection.PostJsonAsync(basePath, requestString).ConfigureAwait(false);
				return ResourceTree.FromRepoView(result.Response, folder);
			}
		}

		public static async Task<Resource> GetResourceAsync(this RestConnection restConnection, string resourceId)
		{
			if (restConnection == null)
			{
				throw new ArgumentNullException(nameof(restConnection));
			}

			if (string.IsNullOrWhiteSpace(resourceId))
			{
				throw new ArgumentException(nameof(resourceId));
			}

			var request = new GetResourceRequest(resourceId);
			var basePath = GetApiBasePath(restConnection);
			var requestString = JsonConvert.SerializeObject(request, Formatting.Indented);
			using (restConnection.WithCsrfIna())
			{
				var result = await restConnection.PostJsonAsync(basePath, requestString).ConfigureAwait(false);
				return JsonConvert.DeserializeObject<Resource>(result.Response);
			}
		}

		public static string DownloadResource(this RestConnection restConnection, string resourceId, Stream stream)
		{
			if (restConnection == null)
			{
				throw new ArgumentNullException(nameof(restConnection));
			}

			if (string.IsNullOrWhiteSpace(resourceId))
			{
				throw new ArgumentException(nameof(resourceId));
			}

			var request = new DownloadResourceRequest(resourceId);
			var basePath = GetFileApiBasePath(restConnection);
			var requestString = JsonConvert.SerializeObject(request);
			// The file API path already carries ?tenant=, so the serialized request is appended
			// with & and URL-encoded.
			basePath += "&request=" + HttpUtility.UrlEncode(requestString);

			using (restConnection.WithCsrfIna())
			{
				// Bytes are written into the caller's stream. The returned file name comes from
				// the Content-Disposition data, or is null when there is none.
				restConnection.GetBytes(basePath, stream, out var contentDisposition);
				return contentDisposition?.FileName;
			}
		}

		public static Resource UploadResource(this RestConnection restConnection, string parentResId, string resourceId, string name, string description, Stream fileStream)
		{
			// parentResId is required even when resourceId names an existing resource to update.
			if (string.IsNullOrWhiteSpace(parentResId))
			{
				throw new ArgumentException(nameof(parentResId));
			}

			if (string.IsNullOrWhiteSpace(name))
			{
				throw new ArgumentException(nameof(name));
			}

			var sb = new StringBuilder(GetFileApiBasePath(restConnection));
			sb.Append(@"&action=uploadAnalysisWorkbook");

			// A non-blank resourceId is sent instead of parentResId, and only one of the two ids
			// goes into the URL.
			if (!string.IsNullOrWhiteSpace(resourceId))
			{
				sb.Append(@"&resourceId=" + resourceId);
				TraceLog.Debug(@"Updating existing resource " + resourceId + " (Name: " + name + ")");
			}
			else
			{
				sb.Append(@"&parentResId=" + parentResId);
			}

			// The name is trimmed and its extension dropped for the name parameter, so '
			// Plan.xlsx' becomes 'Plan'. The full, untrimmed name is still passed to UploadBytes
			// as the file name.
			var fileName = Path.GetFileNameWithoutExtension(name.Trim());
			sb.Append(@"&name=" + fileName.UrlEncode());
			if (!string.IsNullOrWhiteSpace(description))
			{
				sb.Append(@"&description=" + description.Trim().UrlEncode());
			}

			sb.Append(@"&isMultiLangu=false");

			using (restConnection.WithCsrfIna())
			{
				var response = restConnection.UploadBytes(sb.ToString(), fileStream, out var httpStatusCode, name, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
				// Any status other than 200 OK throws, with the server response in the message.
				if (httpStatusCode != HttpStatusCode.OK)
				{
					throw new InvalidOperationException("Could not upload file. Error: " + response);
				}
				return JsonConvert.DeserializeObject<Resource>(response);
			}
		}

		public static void UpdateNameAndDescription(this RestConnection restConnection, string resourceId,
			string name, string description = null)
		{
			if (string.IsNullOrWhiteSpace(resourceId))
			{
				throw new ArgumentException(nameof(resourceId));
			}

			if (string.IsNullOrWhiteSpace(name))
			{
				throw new ArgumentException(nameof(name));
			}

			// Only the argument checks above throw. Failures of the request itself are logged and
			// not rethrown.
			try
			{
				var basePath = GetApiBasePath(restConnection);
				var requestString = JsonConvert.SerializeObject(
					new UpdateNameAndDescriptionRequest(resourceId, name, description), Formatting.Indented);

				using (restConnection.WithCsrfIna())
				{
					var task = restConnection.PostJsonAsync(basePath, requestString);
					// Waits at most 5000 ms. WaitAny returns 0 only if the task finished in time,
					// and GetResult then rethrows any exception it holds. On timeout the method
					// returns while the request may still be running.
					if (Task.WaitAny(new Task[] { task }, 5000) == 0)
					{
						task.GetAwaiter().GetResult();
					}
				}
			}
			catch (WebException e)
			{
				OAuthWorkflowHelper.LogIfWebException(e);
			}
			catch (Exception e)
			{
				TraceLog.Warn($@"Failed to update description. Error: {e}");
			}
		}

		public static async Task<IEnumerable<Resource>> Search(this RestConnection restConnection, string searchText, SearchProperty searchIn)
		{
			// The server search is sent with the user and the connection language; filtering by
			// ownership happens locally afterwards.
			var request = new SearchResourcesRequest(searchText, restConnection.EpmUser, restConnection.GetConnectionLanguage());
			var basePath = GetApiBasePath(restConnection);
			var requestString = JsonConvert.SerializeObject(request, Formatting.Indented);
			IEnumerable<Resource> resources;
			using (restConnection.WithCsrfIna())
			{
				var response = await restConnection.PostJsonAsync(basePath, requestString).ConfigureAwait(false);
				resources = JsonConvert.DeserializeObject<ResourceCollection>(response.Response);
			}

			var owner = restConnection.EpmUser;
			// Without a usable EpmUser no ownership filter can be applied, so the unfiltered
			// server result is returned.
			if (string.IsNullOrWhiteSpace(owner))
			{
				CoLogger.Write("Got an invalid user to search with, thus all resources are returned.");
				return resources;
			}

			// Owner keeps workbooks and valid Excel files created by the user, and Shared keeps
			// those created by anyone else. Other SearchProperty values return everything. The
			// Where filter runs only when the result is enumerated.
			if (searchIn == SearchProperty.Owner)
			{
				resources = resources.Where(r => (r.IsAnalysisWorkbook || ResourceExtensions.IsValidExcelFile(r)) && owner.Equals(r.CreatedBy));
			}
			else if (searchIn == SearchProperty.Shared)
			{
				resources = resources.Where(r => (r.IsAnalysisWorkbook || ResourceExtensions.IsValidExcelFile(r)) && !owner.Equals(r.CreatedBy));
			}

			return resources;
		}

		public static void StageDeleteResource(this RestConnection restConnection, string resourceId)
		{
			if (string.IsNullOrWhiteSpace(resourceId))
			{
				throw new ArgumentException(nameof(resourceId));
			}

			try
			{
				var basePath = GetApiBasePath(restConnection);
				var requestString = JsonConvert.SerializeObject(
					new StageDeleteListRequest(new[] {resourceId}), Formatting.Indented);
				using (restConnection.WithCsrfIna())
				{
					// Uses the same 5000 ms wait as UpdateNameAndDescription, but here a
					// WebException is logged and rethrown, and other exceptions propagate
					// unchanged.
					var task = restConnection.PostJsonAsync(basePath, requestString);
					if (Task.WaitAny(new Task[] { task }, 5000) == 0)
					{
						task.GetAwaiter().GetResult();
					}
				}
			}
			catch (WebException e)
			{
				OAuthWorkflowHelper.LogIfWebException(e);
				throw;
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal static string GetUserRootFolder(string userId)
		{
			// For example, user id U1 gives PRIVATE_U1, and a null id gives just the prefix.
			return PrivateUserPrefix + userId;
		}

		internal static SearchCriteria WithUser(this SearchCriteria criteria, string userId)
		{
			// Adds the user's private root folder to the criteria with true and returns the same
			// instance, so calls can be chained.
			criteria.Add(GetUserRootFolder(userId), true);
			return criteria;
		}

		private static string GetApiBasePath(this RestConnection restConnection)
		{
			var path = string.Concat(@"sap/fpa/services/rest/epm/contentlib");
			// The tenant query is only added when a non-blank tenant is set.
			if (!string.IsNullOrWhiteSpace(restConnection.SystemInfo.Tenant))
			{
				path += @"?tenant=" + restConnection.SystemInfo.Tenant;
			}
			return path;
		}

		private static string GetFileApiBasePath(this RestConnection restConnection)
		{
			// Unlike GetApiBasePath, the tenant is always appended, so callers can add further
			// parameters with &.
			return  "sap/fpa/services/contentlib/file/File.xsjs?tenant=" + restConnection.SystemInfo.Tenant;
		}
	}
}
