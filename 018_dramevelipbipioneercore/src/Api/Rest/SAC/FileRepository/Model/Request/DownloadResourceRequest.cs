/*
 * Builds the request body for the downloadAnalysisWorkbook action, carrying the resource ID in its
 * data with the second data flag set to false.
 */
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request
{
	public class DownloadResourceRequest : RequestBase
	{
		public DownloadResourceRequest(string resourceId)
			: base("downloadAnalysisWorkbook")
		{
			Data = new ResourceRequestData(resourceId, false);
		}

		[JsonProperty("data")]
		public override IRequestData Data { get; }
	}
}
