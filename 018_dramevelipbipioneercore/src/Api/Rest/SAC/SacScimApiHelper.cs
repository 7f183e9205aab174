using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
using System;
using System.Threading.Tasks;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC
{
	public static class SacScimApiHelper
	{
		/// <summary>
		/// Provides the default base path for the rest service of the SAC Scim API
		/// </summary>
		/// <param name="apiVersion">The API version (e.g. 'v1')</param>
		/// <returns>base path</returns>
		private static string GetApiBasePath(string apiVersion = SacApiHelper.ApiVersion)
		{
			// The path is the public Java layer path plus the users resource, e.g.
			// "api/v1/scim/Users".
			return SacApiHelper.GetPublicApiServiceBasePath(apiVersion) + "/scim/Users";
		}

		/// <summary>
		/// Get the list of all users
		/// </summary>
		/// <param name="restConnection">the rest connection</param>
		/// <param name="startIndex">The start index to fetch the user data from. The index is 1 based; values below 1 are treated as '1'</param>
		/// <param name="countOfUsersToReturn">The total number of users returned in the data set</param>
		/// <param name="apiVersion">The API version (e.g. 'v1')</param>
		/// <returns>Users object</returns>
		public static async Task<models.SAC.Users.Users> GetUsersAsync(this RestConnection restConnection, int startIndex = 0, int countOfUsersToReturn = 200, string apiVersion = SacApiHelper.ApiVersion)
		{
			// The service index is 1 based, so the default of 0 and any negative value become 1.
			if (startIndex < 1)
			{
				startIndex = 1;
			}
			// The count is passed on unchecked, so zero or negative values reach the service as
			// given.
			string path = String.Format("{0}?count={1}&startIndex={2}", GetApiBasePath(apiVersion), countOfUsersToReturn, startIndex);
			return await restConnection.GetAsync<models.SAC.Users.Users>(path, null, true);
		}
	}
}
