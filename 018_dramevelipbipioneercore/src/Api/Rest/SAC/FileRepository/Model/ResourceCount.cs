/*
 * Wraps the totalResourceCount JSON number and converts implicitly to and from int, so 5 can be
 * assigned directly and read back as 5.
 */
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model
{
	public struct ResourceCount
	{
		[JsonProperty("totalResourceCount")]
		public int TotalResourceCount { get; set; }

		public static implicit operator int(ResourceCount rc)
		{
			return rc.TotalResourceCount;
		}

		public static implicit operator ResourceCount(int count)
		{
			return new ResourceCount { TotalResourceCount = count };
		}

		public override string ToString()
		{
			return TotalResourceCount.ToString();
		}
	}
}
