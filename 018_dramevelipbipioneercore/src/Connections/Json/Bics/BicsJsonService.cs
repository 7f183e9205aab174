/*
 * Factory for the IJsonService contract; it returns new BicsJsonObject and BicsJsonArray
 * instances, either empty or parsed from JSON text.
 */
using dramevel.ip.bi.bics.json.api;

namespace dramevel.ip.bi.pioneer.core.Connections.Json.Bics
{
	public class BicsJsonService : IJsonService
	{
		IJsonObject IJsonService.newJsonObject()
		{
			return new BicsJsonObject();
		}

		IJsonObject IJsonService.newJsonObject(string json)
		{
			return new BicsJsonObject(json);
		}

		IJsonArray IJsonService.newJsonArray()
		{
			return new BicsJsonArray();
		}

		IJsonArray IJsonService.newJsonArray(string json)
		{
			return new BicsJsonArray(json);
		}

		/// <summary>
		/// Public counterpart of the explicit newJsonObject(string), callable directly on the
		/// class.
		/// </summary>
		public IJsonObject newJsonObject(string json)
		{
			return new BicsJsonObject(json);
		}
	}
}
