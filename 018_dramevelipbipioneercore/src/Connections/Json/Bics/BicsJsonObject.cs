/*
 * Wraps a Newtonsoft JObject so that one instance serves both as the IJsonObject API and as an
 * IDictionary of JTokens. The IJsonObject side offers Java-style get, put, has and keys methods,
 * while the dictionary members forward straight to the same JObject. Reads turn tokens into java
 * boxed values or into new wrappers that share the child containers, so edits through a returned
 * wrapper change this object too. Writes pick a typed put from the value's runtime type. Most API
 * methods log failures through CoLogger and rethrow them as BicsJsonSerializationException with
 * the key in the message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.pioneer.common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace dramevel.ip.bi.pioneer.core.Connections.Json.Bics
{
	public class BicsJsonObject : IJsonObject, IDictionary<string, JToken>
	{
		/// <summary>
		/// The single backing object; the JObject constructor, the implicit conversion,
		/// getInternalJSONObject and setInternalJSONObject pass it in or out by reference without
		/// copying.
		/// </summary>
		private JObject jObject;

		public BicsJsonObject()
		{
			jObject = new JObject();
		}

		public BicsJsonObject(string json)
		{
			try
			{
				// Parsing uses the shared DefaultJsonSerializerSettings; malformed text ends in
				// the catch, whose logged message carries the whole input text.
				jObject = JsonConvert.DeserializeObject<JObject>(json, DefaultJsonSerializerSettings.Settings);
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying parse {0}", json);
				CoLogger.Write(message, e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException(message);
			}
		}

		public BicsJsonObject(JObject jsonObject)
		{
			jObject = jsonObject;
		}

		/// <summary>
		/// The conversion returns the wrapped JObject itself, so changes made through either view
		/// are seen by the other.
		/// </summary>
		public static implicit operator JObject(BicsJsonObject bicsJsonObject)
		{
			return bicsJsonObject.jObject;
		}

		public ICollection<string> Keys
		{
			get { return ((IDictionary<string, JToken>)jObject).Keys; }
		}

		public ICollection<JToken> Values
		{
			get { return ((IDictionary<string, JToken>)jObject).Values; }
		}

		public int Count
		{
			get { return ((ICollection<KeyValuePair<string, JToken>>)jObject).Count; }
		}

		public bool IsReadOnly
		{
			get { return ((ICollection<KeyValuePair<string, JToken>>)jObject).IsReadOnly; }
		}

		public JToken this[string key]
		{
			get { return ((IDictionary<string, JToken>)jObject)[key]; }
			set { ((IDictionary<string, JToken>)jObject)[key] = value; }
		}

		public IJsonObject append(string s, object o)
		{
			CoLogger.Write("JsonException, Not Supported yet in .Net", CoLogger.Severity.Error);
			throw new BicsJsonSerializationException("JsonException, Not Supported yet in .Net");
		}

		/// <summary>
		/// Maps a token to a boxed value: null for missing keys or JSON null, wrappers for arrays
		/// and objects, and the java boxed types for scalars.
		/// </summary>
		public object get(string s)
		{
			try
			{
				string jsonString = null;
				// The JObject indexer yields null for a missing key, and the first branch returns
				// null for that case just as for an explicit JSON null.
				JToken value = jObject[s];

				if (value == null || value.Type == JTokenType.Null)
				{
					return null;
				}
				else if (value.Type == JTokenType.Array)
				{
					return new BicsJsonArray((JArray)value);
				}
				else if (value.Type == JTokenType.Object)
				{
					return new BicsJsonObject((JObject)value);
				}
				else if (value.Type == JTokenType.Integer)
				{
					// Integers try int first, then long, else the digit text is returned: 42 gives
					// Integer 42, 3000000000 exceeds int range and gives Long, and a value beyond
					// long range comes back as its string.
					jsonString = value.ToString();

					int integerValue;
					if (int.TryParse(jsonString, out integerValue))
					{
						return new java.lang.Integer(integerValue);
					}

					long longValue;
					if (long.TryParse(jsonString, out longValue))
					{
						return new java.lang.Long((long)value);
					}

					return jsonString;
				}
				else if (value.Type == JTokenType.Float)
				{
					// Float tokens are cast to double, rounding any value a double cannot hold
					// exactly.
					return new java.lang.Double((double)value);
				}
				else if (value.Type == JTokenType.Boolean)
				{
					return new java.lang.Boolean((bool)value);
				}
				else if (value.Type == JTokenType.String)
				{
					return (string)value;
				}
				else
				{
					// Other token types, such as dates, are logged as errors but still returned as
					// their JSON text instead of failing.
					CoLogger.Write("unsupported JTokenType: " + value.Type, CoLogger.Severity.Error);
					jsonString = value.ToString();
					return jsonString;
				}
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying get object with key {0}", s);
				CoLogger.Write(message, e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException(message);
			}
		}

		public T get<T>(string key)
		{
			try
			{
				// The typed getters below all route through here; ToObject uses Newtonsoft
				// conversion rules, and a missing key gives a null token whose failure is caught
				// and rethrown with the key and target type.
				return jObject[key].ToObject<T>();
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to get key: {0} of type {1}", key, typeof(T));
				CoLogger.Write(message, e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException(message);
			}
		}

		public bool getBoolean(string key)
		{
			return get<bool>(key);
		}

		public double getDouble(string key)
		{
			return get<double>(key);
		}

		public int getInt(string key)
		{
			return get<int>(key);
		}

		public object getInternalJSONObject()
		{
			return jObject;
		}

		public IJsonArray getJSONArray(string key)
		{
			// get returns a BicsJsonArray only for array tokens, so a missing key, JSON null or
			// any other type yields null here and ends in the exception.
			IJsonArray jsonArray = get(key) as IJsonArray;
			if (jsonArray == null)
			{
				throw new BicsJsonSerializationException(string.Format("could not deserialize IJsonArray for key: {0}", key));
			}
			return jsonArray;
		}

		public IJsonObject getJSONObject(string key)
		{
			IJsonObject jsonObject = get(key) as IJsonObject;

			if (jsonObject == null)
			{
				throw new BicsJsonSerializationException(string.Format("could not deserialize IJsonObject for key: {0}", key));
			}

			return jsonObject;
		}

		public long getLong(string key)
		{
			return get<long>(key);
		}

		public string getString(string key)
		{
			return get<string>(key);
		}

		public bool has(string key)
		{
			try
			{
				JToken outSomething = null;

				// TryGetValue reports true for a key that is present with a JSON null value;
				// isNull is the check that treats such a key as empty.
				return jObject.TryGetValue(key, out outSomething);
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to get key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException(message);
			}
		}

		public bool isNull(string key)
		{
			try
			{
				JToken value = null;
				// The result is true when the key is missing or holds JSON null, and false for
				// every other value, including an empty string.
				if (jObject.TryGetValue(key, out value))
				{
					if (value == null || value.Type == JTokenType.Null)
					{
						return true;
					}
				}
				else
				{
					return true;
				}
				return false;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to check for null of key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException(message);
			}
		}

		public java.util.Iterator keys()
		{
			try
			{
				return new BicsJPropertyToStringIterator(jObject.Properties().GetEnumerator());
			}
			catch (Exception e)
			{
				CoLogger.Write("JsonException, when trying to opt getproperites iterator", e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException("JsonException, when trying to opt getproperites iterator");
			}
		}

		public int length()
		{
			try
			{
				return ((JContainer)jObject).Count;
			}
			catch (Exception e)
			{
				CoLogger.Write("JsonException, when trying get .Count", e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException("JsonException, when trying get .Count");
			}
		}

		public IJsonObject put(string key, java.util.Map map)
		{
			try
			{
				// A fresh object is filled entry by entry through put(object, object), so nested
				// maps and collections are converted recursively before the result is stored under
				// key.
				BicsJsonObject bicsJsonObjectFromMap = new BicsJsonObject(new JObject());

				java.util.Iterator keyIterator = map.keySet().iterator();
				while (keyIterator.hasNext())
				{
					// The cast throws for a non-string map key, and the catch then reports the
					// failure under the outer key.
					string subKey = (string)keyIterator.next();

					bicsJsonObjectFromMap.put(subKey, (object)map.get(subKey));
				}
				jObject[key] = (JObject)bicsJsonObjectFromMap.getInternalJSONObject();

				return this;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to put Map for key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Critical);
				throw new BicsJsonSerializationException(message);
			}
		}

		public IJsonObject put(string key, long l)
		{
			try
			{
				// Assigning through the indexer adds the key or replaces its existing value, so
				// repeated puts for one key keep the last value; the other typed puts behave the
				// same way.
				jObject[key] = l;
				return this;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to put long for key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Critical);
				throw new BicsJsonSerializationException(message);
			}
		}

		public IJsonObject put(string key, double d)
		{
			try
			{
				jObject[key] = d;
				return this;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to put double for key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Critical);
				throw new BicsJsonSerializationException(message);
			}
		}

		public IJsonObject put(string key, bool b)
		{
			try
			{
				jObject[key] = b;
				return this;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to put bool for key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Critical);
				throw new BicsJsonSerializationException(message);
			}
		}

		public IJsonObject put(string key, int i)
		{
			try
			{
				jObject[key] = i;
				return this;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to int for key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Critical);
				throw new BicsJsonSerializationException(message);
			}
		}

		public IJsonObject put(string key, java.util.Collection javaCollection)
		{
			try
			{
				// Each element goes through BicsJsonArray.put on a wrapper of the new JArray, and
				// that JArray is then stored under key.
				JArray array = new JArray();
				BicsJsonArray bicsJsonArray = new BicsJsonArray(array);

				java.util.Iterator iterator = javaCollection.iterator();
				while (iterator.hasNext())
				{
					bicsJsonArray.put(iterator.next());
				}

				jObject[key] = array;

				return this;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to put Collection for key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Critical);
				throw new BicsJsonSerializationException(message);
			}
		}

		/// <summary>
		/// Puts a value whose type is known only at run time: strings, numbers, booleans, maps and
		/// collections go to their typed put, anything else to the wrapper types' put.
		/// </summary>
		public IJsonObject put(object key, object value)
		{
			// A null key becomes a null string, and a null value matches no type pattern, so it
			// falls to the default branch.
			string lKey = key?.ToString();
			switch (value)
			{
				case string text:
					return put(lKey, text);
				case int i:
					return put(lKey, i);
				case long l:
					return put(lKey, l);
				case double d:
					return put(lKey, d);
				case bool b:
					return put(lKey, b);
				case java.util.Map map:
					return put(lKey, map);
				case java.util.Collection collection:
					return put(lKey, collection);
				default:
					// With value typed as object, this call binds to the private put(string,
					// object), which accepts only BicsJsonArray and BicsJsonObject wrappers and
					// throws for anything else.
					return put(lKey, value);
			}
		}

		private IJsonObject put(string key, object o)
		{
			try
			{
				// The wrapped container is stored by reference, so later edits through the passed
				// wrapper appear under key in this object.
				BicsJsonArray inBicsJsonArray = o as BicsJsonArray;
				if (inBicsJsonArray != null)
				{
					jObject[key] = (JArray)inBicsJsonArray.getInternalJSONArray();
				}
				else
				{
					BicsJsonObject inBicsJsonObject = o as BicsJsonObject;
					if (inBicsJsonObject != null)
					{
						jObject[key] = (JObject)inBicsJsonObject.getInternalJSONObject();
					}
					else
					{
						CoLogger.Write("JsonException, Not Supported yet in .Net", CoLogger.Severity.Error);
						throw new BicsJsonSerializationException("JsonException, Not Supported yet in .Net");
					}
				}
				return this;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to put object for key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Critical);
				throw new BicsJsonSerializationException(message);
			}
		}

		public object remove(string key)
		{
			try
			{
				// Removing a missing key is not an error; the method returns this object's JObject
				// after the removal.
				jObject.Remove(key);

				return jObject;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to remoe JObject for key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Critical);
				throw new BicsJsonSerializationException(message);
			}
		}

		public void setInternalJSONObject(object jObject)
		{
			try
			{
				// The cast throws for anything that is not a JObject, and the previous object then
				// stays in place.
				this.jObject = (JObject)jObject;
			}
			catch (Exception e)
			{
				CoLogger.Write("JsonException, when trying set internal BicsJsonObject", e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException("JsonException, when trying set internal BicsJsonObject");
			}
		}

		public IJsonArray toJSONArray(IJsonArray jsonArray)
		{
			try
			{
				// PropertyValues yields values in property order, so {"a":1,"b":2} becomes the
				// array [1,2].
				return new BicsJsonArray(new JArray(jObject.PropertyValues()));
			}
			catch (Exception e)
			{
				CoLogger.Write("JsonException, when trying to convert JObject to JArray", e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException("JsonException, when trying to convert JObject to JArray");
			}
		}

		public string getJSONString()
		{
			try
			{
				// JToken.ToString() writes indented JSON, so the text spans several lines.
				return jObject.ToString();
			}
			catch (Exception e)
			{
				CoLogger.Write("exception in ToString", e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException("exception in ToString");
			}
		}

		public override string ToString()
		{
			return jObject.ToString();
		}

		public string getJSONString(int i)
		{
			try
			{
				// Produces the same indented text as the parameterless overload.
				return jObject.ToString();
			}
			catch (Exception e)
			{
				CoLogger.Write("exception in ToString", e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException("exception in ToString");
			}
		}

		public IJsonObject put(string key, string text)
		{
			try
			{
				if (text == null)
				{
					// A null string is stored as an empty string instead of JSON null, so isNull
					// reports false for that key afterwards.
					jObject[key] = "";
				}
				else
				{
					jObject[key] = text;
				}

				return this;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to put string for key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Critical);
				throw new BicsJsonSerializationException(message);
			}
		}

		public IJsonObject put(string key, IJsonArray jsonArray)
		{
			try
			{
				BicsJsonArray inBicsJsonArray;

				// Only the BicsJsonArray implementation can be stored, because its internal JArray
				// is taken by reference; a null or other IJsonArray throws, and the catch rewraps
				// that failure under the key message.
				if ((inBicsJsonArray = jsonArray as BicsJsonArray) != null)
				{
					jObject[key] = (JArray)inBicsJsonArray.getInternalJSONArray();
				}
				else
				{
					CoLogger.Write("JsonException, importing IJsonObject is null or no BicsJsonArray.", CoLogger.Severity.Error);
					throw new BicsJsonSerializationException("JsonException, importing IJsonObject is null or no BicsJsonArray.");
				}
				return this;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to put object for key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Critical);
				throw new BicsJsonSerializationException(message);
			}
		}

		public IJsonObject put(string key, IJsonObject jsonObject)
		{
			try
			{
				BicsJsonObject inBicsJsonObject;

				if ((inBicsJsonObject = jsonObject as BicsJsonObject) != null)
				{
					jObject[key] = (JObject)inBicsJsonObject.getInternalJSONObject();
				}
				else
				{
					CoLogger.Write("JsonException, importing IJsonObject is null or no BicsJsonObject.", CoLogger.Severity.Error);
					throw new BicsJsonSerializationException("JsonException, importing IJsonObject is null or no BicsJsonObject.");
				}
				return this;
			}
			catch (Exception e)
			{
				string message = string.Format("JsonException, when trying to put object for key: {0}", key);
				CoLogger.Write(message, e, CoLogger.Severity.Critical);
				throw new BicsJsonSerializationException(message);
			}
		}

		public void setUnmodifiable()
		{
			throw new NotSupportedException();
		}

		public bool ContainsKey(string key)
		{
			// The IDictionary members from here on forward to the JObject's own interface
			// implementations without logging, so their exceptions surface unwrapped.
			return ((IDictionary<string, JToken>)jObject).ContainsKey(key);
		}

		/// <summary>
		/// Add throws when the key already exists, unlike the indexer and put, which overwrite it.
		/// </summary>
		public void Add(string key, JToken value)
		{
			((IDictionary<string, JToken>)jObject).Add(key, value);
		}

		public bool Remove(string key)
		{
			return ((IDictionary<string, JToken>)jObject).Remove(key);
		}

		public bool TryGetValue(string key, out JToken value)
		{
			return ((IDictionary<string, JToken>)jObject).TryGetValue(key, out value);
		}

		public void Add(KeyValuePair<string, JToken> item)
		{
			((ICollection<KeyValuePair<string, JToken>>)jObject).Add(item);
		}

		public void Clear()
		{
			((ICollection<KeyValuePair<string, JToken>>)jObject).Clear();
		}

		public bool Contains(KeyValuePair<string, JToken> item)
		{
			return ((ICollection<KeyValuePair<string, JToken>>)jObject).Contains(item);
		}

		public void CopyTo(KeyValuePair<string, JToken>[] array, int arrayIndex)
		{
			((ICollection<KeyValuePair<string, JToken>>)jObject).CopyTo(array, arrayIndex);
		}

		public bool Remove(KeyValuePair<string, JToken> item)
		{
			return ((ICollection<KeyValuePair<string, JToken>>)jObject).Remove(item);
		}

		public IEnumerator<KeyValuePair<string, JToken>> GetEnumerator()
		{
			return ((IEnumerable<KeyValuePair<string, JToken>>)jObject).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable<KeyValuePair<string, JToken>>)jObject).GetEnumerator();
		}
	}
}
