/*
 * Builds repository-view requests in two forms: one for a known folder, using
 * getAncestorAndSubNodes with that folder's ID, and one for a user, using getRepoView.
 */
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Helpers;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request
{
	public class GetRepoViewRequest : RequestBase
	{
		internal GetRepoViewRequest(Resource existingFolder)
			: base("getAncestorAndSubNodes")
		{
			Data = new RepoViewRequestData(existingFolder.ResourceId);
		}

		internal GetRepoViewRequest(string userId)
			: base("getRepoView")
		{
			// A null, empty or whitespace user ID falls back to the ROOT id; otherwise the folder
			// comes from the helper's per-user root folder.
			var folder = string.IsNullOrWhiteSpace(userId) ? ResourceTree.RootId : ContentApiHelper.GetUserRootFolder(userId);
			Data = new RepoViewRequestData(folder);
		}

		[JsonProperty("data")]
		public override IRequestData Data { get; }
	}
}
