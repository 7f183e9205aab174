/*
 * Base for repository action requests: each serializes an action name plus a data object supplied
 * by the subclass.
 */
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using Newtonsoft.Json;
using System;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request
{
	public abstract class RequestBase
	{
		protected RequestBase(string action)
		{
			// A null action throws here, so every request carries an action.
			Action = action ?? throw new ArgumentNullException(nameof(action));
		}

		/// <summary>
		/// Order -2 sorts action ahead of properties left at the default order, such as data.
		/// </summary>
		[JsonProperty("action", Order = -2)]
		public string Action { get; }

		[JsonProperty("data", NullValueHandling = NullValueHandling.Ignore)]
		public abstract IRequestData Data { get; }
	}
}
