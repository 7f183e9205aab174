/*
 * Holds deserialized resources with a count read from the info field, and enumerates over
 * Resources so it works directly in foreach and LINQ.
 */
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model
{
	[JsonObject]
	[DebuggerDisplay("Resources: {Resources.Count}")]
	public class ResourceCollection : IEnumerable<Resource>
	{
		[JsonProperty("info")]
		public virtual ResourceCount ResourceCount { get; set; }

		public IEnumerator<Resource> GetEnumerator()
		{
			return Resources.GetEnumerator();
		}

		// Needed to complete the implementation of IEnumerable
		IEnumerator IEnumerable.GetEnumerator()
		{
			return Resources.GetEnumerator();
		}

		/// <summary>
		/// Collection of resources
		/// </summary>
		[JsonProperty("resources")]
		public IList<Resource> Resources { get; set; } = new List<Resource>();
	}
}
