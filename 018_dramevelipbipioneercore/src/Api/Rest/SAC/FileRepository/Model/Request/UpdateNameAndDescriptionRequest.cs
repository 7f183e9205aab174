/*
 * Builds the updateNameAndDescription request, rejecting a blank resource ID and trimming name and
 * description before they go into the data.
 */
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using Newtonsoft.Json;
using System;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request
{
	public class UpdateNameAndDescriptionRequest : RequestBase
	{
		public override IRequestData Data { get; }

		internal UpdateNameAndDescriptionRequest(string resourceId, string name, string description = null)
			: base("updateNameAndDescription")
		{
			if (string.IsNullOrWhiteSpace(resourceId))
			{
				throw new ArgumentException(nameof(resourceId));
			}
			// A null or whitespace-only description becomes null, e.g. "  " gives null and " Sales
			// " gives "Sales"; a null name stays null.
			var trimDesc = string.IsNullOrWhiteSpace(description) ? null : description.Trim();

			Data = new UpdateNameAndDescriptionData(resourceId, name?.Trim(), trimDesc);
		}
	}
}
