/*
 * Builds the stageDeleteList request; the params array lets callers pass one or many resource IDs,
 * which go unchanged into the data object.
 */
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request
{
	public class StageDeleteListRequest : RequestBase
	{
		internal StageDeleteListRequest(params string[] resourceIds)
			: base("stageDeleteList")
		{
			Data = new StageDeleteListData(resourceIds);
		}

		public override IRequestData Data { get; }
	}
}
