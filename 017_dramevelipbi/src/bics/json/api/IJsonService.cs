/*
 * Creates JSON objects and arrays, with or without a name, under the service name JSON_SERVICE.
 */
using java;
using java.util;

namespace dramevel.ip.bi.bics.json.api
{
	public interface IJsonService
	{
		public const string SERVICE_NAME = "JSON_SERVICE";

		IJsonObject newJsonObject();

		IJsonObject newJsonObject(string name);

		IJsonArray newJsonArray();

		IJsonArray newJsonArray(string name);

	}
}
