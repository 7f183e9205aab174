/*
 * Finds the object in a JSON array that has a given key/value entry, and reports a missing entry
 * as an INARuntimeException instead of returning null.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util
{
	public class JSONUtil : global::java.lang.Object
	{
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bics.json.api.IJsonObject getExistingJSONObjectWithEntry(global::dramevel.ip.bi.bics.json.api.IJsonArray jsonArray, string key, string value)
		{
			// The array does the search with getJSONObjectWithEntry.
			global::dramevel.ip.bi.bics.json.api.IJsonObject entry = jsonArray.getJSONObjectWithEntry(key, value);
			if (entry != null)
			{
				return entry;
			}
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException.fnc();
			// The message key MISSING_JSON_ENTRY receives the key, the value and the array's full
			// JSON string, so a large array makes a long message.
			throw new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException).TypeHandle), "MISSING_JSON_ENTRY", new string[]{key, value, jsonArray.getJSONString()});
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JSONUtil()
		{
		}
	}

}
