/*
 * Builds the getResource request for one resource ID; unlike the download request, its data is
 * created with the second flag set to true.
 */
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request
{
	public class GetResourceRequest : RequestBase
	{
		internal GetResourceRequest(string resourceId)
			: base("getResource")
		{
			Data = new ResourceRequestData(resourceId, true);
		}

		[JsonProperty("data")]
		public override IRequestData Data { get; }
	}
}
