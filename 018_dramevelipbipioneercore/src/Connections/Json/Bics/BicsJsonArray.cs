using System;
using System.Collections.Generic;
using System.Linq;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.pioneer.common.Logging;
using Newtonsoft.Json.Linq;
using String = System.String;
using Exception = System.Exception;

namespace dramevel.ip.bi.pioneer.core.Connections.Json.Bics
{
    /// <summary>
    /// Json Array class implementation for Bics.
    /// The underlying json implementation is <see cref="Newtonsoft.Json.Linq.JArray"/>
    /// </summary>
    public class BicsJsonArray : IJsonArray, IEnumerable<IJsonObject>
    {
        /// <summary>
        /// Wraps a JArray and converts its tokens to the boxed types of the bics API; most failures
        /// are logged and rethrown as the serialization exception.
        /// </summary>
        private JArray _jArray;

        /// <summary>
        /// Empty Constructor.
        /// Intitializes an empty <see cref="Newtonsoft.Json.Linq.JArray"/> into internal object variable
        /// </summary>
        public BicsJsonArray() 
        {
            _jArray = new JArray();
        }

        /// <summary>
        /// Constructor taking the underlying implementation <see cref="Newtonsoft.Json.Linq.JArray"/> as parameter.
        /// </summary>
        /// <param name="iArray">An array to initialize the internal object with</param>
        public BicsJsonArray(JArray iArray)
        {
            // The given array is kept, not copied, so changes made through this wrapper show in
            // the caller's JArray and the reverse.
            _jArray = iArray;
        }

        /// <summary>
        /// Constructor taking a json string, which is then parsed into a <see cref="Newtonsoft.Json.Linq.JArray"/>
        /// </summary>
        /// <param name="iJson">json string</param>
        /// <exception cref="dramevel.ip.bi.pioneer.core.Connections.Json.Bics.BicsJsonSerializationException"> JsonException, when trying to parse array from string {iJson} </exception>
        public BicsJsonArray(string iJson)
        {
            try
            {
                _jArray = JArray.Parse(iJson);
            }
            catch (Exception e)
            {
                // The whole input string goes into the log and the exception text.
                String errorMessage = String.Format("JsonException, when trying to parse array from string {0}", iJson);
                CoLogger.Write(errorMessage, e, CoLogger.Severity.Error);
                throw new BicsJsonSerializationException(errorMessage);
            }
        }


        /// <summary>
        /// implicit cast operator
        /// </summary>
        /// <param name="bicsJsonArray">to be casted object</param>
        public static implicit operator JArray(BicsJsonArray bicsJsonArray)
        {
            // Hands out the live inner array, not a copy.
            return bicsJsonArray._jArray;
        }

        /// <summary>
        /// implicit cast operator
        /// </summary>
        /// <param name="jArray">to be casted object</param>
        public static implicit operator BicsJsonArray(JArray jArray)
        {
            return new BicsJsonArray(jArray);
        }

        /// <summary>
        ///  Gets the items of Json array  as Integer values.
        /// </summary>
        /// <returns>Json array items list as Integer values.</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public List convertToIntegerList()
        {
            try
            {
                List opListValues = new ArrayList();
                for (int index = 0; index < _jArray.Count; index++)
                {
                    // A token that does not convert to int, such as null, a fraction or a value
                    // past int range, aborts the whole list with one exception.
                    Integer capsule = new Integer(_jArray[index].ToObject<int>());
                    opListValues.add(capsule);
                }

                return opListValues;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to convert to integer list",e);
                throw new BicsJsonSerializationException("JsonException, when trying to convert to integer list");
            }
        }

        /// <summary>
        ///  Gets the items of Json array  as Object values.
        /// </summary>
        /// <returns>Json array items list as Object values.</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public List convertToList()
        {
            try
            {
                List opListValues = new ArrayList();
                for (int index = 0; index < _jArray.Count; index++) {
                    // Uses get, so nested arrays and objects come back wrapped and numbers boxed
                    // as in get.
                    object o = this.get(index);
                    opListValues.add(o);
                }
                return opListValues;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to convert to object list", e);
                throw new BicsJsonSerializationException("JsonException, when trying to convert to object list");
            }
        }

        /// <summary>
        ///  Gets the items of Json array  as String values.
        /// </summary>
        /// <returns>Json array items list as String values.</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public List convertToStringList()
        {
            try
            {
                List opListValues = new ArrayList();
                for (int index = 0; index < _jArray.Count; index++)
                {
                    // Null tokens become null entries rather than failing.
                    var capsule = _jArray[index].ToObject<string>();
                    opListValues.add(capsule);
                }
                return opListValues;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to convert to string list",e);
                throw new BicsJsonSerializationException("JsonException, when trying to convert to string list");
            }
        }

        /// <summary>
        /// Gets the item of Json array as Object in given index.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <returns>item value as Object</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public object get(int i)
        {
            object value = null;
            try
            {
                // An index outside the array throws here and surfaces as the serialization
                // exception.
                var capsule = _jArray[i];
                if (capsule == null || capsule.Type == JTokenType.Null)
                {
                    value = null;
                }

                else if (capsule.Type == JTokenType.Array)
                {
                    value = new BicsJsonArray((JArray) capsule);
                }

                else if (capsule.Type == JTokenType.Object)
                {
                    value = new BicsJsonObject((JObject) capsule);
                }

                else if (capsule.Type == JTokenType.Integer)
                {
                    // Integers are boxed in the smallest fitting type: 42 gives an Integer,
                    // 3000000000 a Long, and a value past long range comes back as its digit
                    // string.
                    string stringValue = capsule.ToString();
                    if(int.TryParse(stringValue, out int intValue))
                        value = new Integer(intValue);
                    else if (long.TryParse(stringValue, out long longValue)) 
                        value = new Long((long) capsule);
                    else
                        return stringValue;
                }
                else if (capsule.Type == JTokenType.Float)
                {
                    value = new java.lang.Double((double) capsule);
                }
                else if (capsule.Type == JTokenType.Boolean)
                {
                    value = new java.lang.Boolean((bool) capsule);
                }
                else if (capsule.Type == JTokenType.String)
                {
                    value = (string) capsule;
                }
                else
                {
                    // Other token types, such as dates or raw values, are logged and returned as
                    // their JSON text.
                    CoLogger.Write("unsupported JTokenType: " + capsule.Type.ToString());
                    return capsule.ToString();
                }

                return value;
            }
            catch (Exception e)
            {
                var errorMessage = String.Format("JsonException, when trying get object at index {0}", i);
                CoLogger.Write(errorMessage,e);
                throw new BicsJsonSerializationException(errorMessage);
            }
        }

        /// <summary>
        /// Not Supported Method. 
        /// Method AbstractCollection.join was declared in Bics, but not implemented yet.
        /// </summary>
        /// <param name="separator">separator</param>
        /// <returns>nothing</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public string join(string separator)
        {
            throw new BicsJsonSerializationException("json not implemented exception");
        }

        /// <summary>
        /// Gets the item of Json array as generic type.
        /// </summary>
        /// <typeparam name="T">generic type, for example <see cref="string"/></typeparam>
        /// <param name="i">index in the array</param>
        /// <returns>item value as generic type</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public T get<T>(int i)
        {
            try
            {
                // ToObject applies Json.NET's conversion rules, so a numeric string may convert to
                // a number type.
                return _jArray[i].ToObject<T>();
            }
            catch (Exception e)
            {
                var errorMessage = String.Format("JsonException, when trying get object at index {0} as {1} ", i, typeof(T).ToString());
                CoLogger.Write(errorMessage,e);
                throw new BicsJsonSerializationException(errorMessage);
            }
        }

        /// <summary>
        /// Gets the item of Json array as Boolean value.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <returns>item value as Boolean type, for example <see cref="true"/> or <see cref="false"/></returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public bool getBoolean(int i)
        {
            return get<bool>(i);
        }

        /// <summary>
        /// Gets the item of Json array as Double value.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <returns>item value as Double value, for example <see cref="Single"/> or <see cref="Double"/></returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public double getDouble(int i)
        {
            return get<double>(i);
        }

        /// <summary>
        ///  Gets the item of Json array as Integer value.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <returns>item value as Integer type</returns>
        public int getInt(int i)
        {
            return get<int>(i);
        }

        /// <summary>
        /// Gets the item of Json Array as <see cref="Newtonsoft.Json.Linq.JArray"/> value. 
        /// </summary>
        /// <returns>item value as <see cref="Newtonsoft.Json.Linq.JArray"/> value</returns>
        public object getInternalJSONArray()
        {
            return _jArray;
        }

        /// <summary>
        ///  Gets the item of Json array  as <see cref="Newtonsoft.Json.Linq.JArray"/> value.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <returns>item value as <see cref="DrameVel.Ip.Bi.Bics.Json.Api.IJsonArray"/> value</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray getJSONArray(int i)
        {
            try
            {
                return new BicsJsonArray((JArray) _jArray[i]);
            }
            catch (Exception e)
            {
                var errorMessage = String.Format("JsonException, when trying get JArray at index {0}", i);
                CoLogger.Write(errorMessage,e);
                throw new BicsJsonSerializationException(errorMessage);
            }
        }

        /// <summary>
        ///  Gets the item of Json array  as <see cref="Newtonsoft.Json.Linq.JObject"/> value.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <returns>item value as <see cref="DrameVel.Ip.Bi.Bics.Json.Api.IJsonObject"/> value</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonObject getJSONObject(int i)
        {
            try
            {
                return new BicsJsonObject((JObject) _jArray[i]);
            }
            catch (Exception e)
            {
                var errorMessage = String.Format("JsonException, when trying get JObject at index {0}", i);
                CoLogger.Write(errorMessage,e);
                throw new BicsJsonSerializationException(errorMessage);
            }
        }

        /// <summary>
        /// Returns a <see cref="JObject"/> in array, which holds given key/value pair.
        /// </summary>
        /// <returns>item value as <see cref="DrameVel.Ip.Bi.Bics.Json.Api.IJsonObject"/> value</returns>
        /// <exception cref="dramevel.ip.bi.pioneer.core.Connections.Json.Bics.BicsJsonSerializationException"> JsonException, when trying get JObject with {s1} = {s2} </exception>
        public IJsonObject getJSONObjectWithEntry(string s1, string s2)
        {
            try
            {
                if (s1 == null || s2 == null)
                    return null;

                // Compares each element's s1 property as a string against s2, case-sensitively; a
                // non-object element fails the indexer and turns into the serialization exception.
                var objects = this._jArray.Where(p => s2.Equals(p[s1]?.ToObject<string>())); ;
                // Only the first match is returned; later duplicates are ignored.
                if (objects.Count() > 0)
                    return new BicsJsonObject((JObject) objects.First());
                    
                return null;
            }
            catch (Exception e)
            {
                var errorMessage = String.Format("JsonException, when trying get JObject with {0} = {1}", s1, s2);
                CoLogger.Write(errorMessage, e);
                throw new BicsJsonSerializationException(errorMessage);
            }

      }

        /// <summary>
        /// Gets the item of Json array as Long value.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <returns>item value as Long value</returns>
        public long getLong(int i)
        {
            return get<long>(i);
        }

        /// <summary>
        /// Gets the item of Json array as String value.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <returns>item value as String value</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public string getString(int i)
        {
            return get<string>(i);
        }

        /// <summary>
        /// Provides a method to check whether an index in a Json array holds null.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <returns>equality check of <see cref="Java.Util.Map.null"/> and index in the array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public bool isNull(int i)
        {
            try
            {
                // An index at or past the end counts as null instead of throwing; for example with
                // 3 elements, isNull(3) is true.
                if (_jArray.Count < (i + 1))
                    return true;

                return _jArray[i] == null || _jArray[i].Type == JTokenType.Null ? true : false;
            }
            catch (Exception e)
            {
                var errorMessage = String.Format("JsonException, when trying get JObject at index {0}", i);
                CoLogger.Write(errorMessage,e);
                throw new BicsJsonSerializationException(errorMessage);
            }
        }

        /// <summary>
        /// Gets the number of items in a Json array.
        /// </summary>
        /// <returns>Json array item count</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public int length()
        {
            try
            {
                return _jArray.Count;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying get length of array",e);
                throw new BicsJsonSerializationException("JsonException, when trying get length of array");
            }
        }
        /// <summary>
        /// NOT IMPLEMENTED YET
        /// Method <see cref="AbstractCollection.put(java.util.Map)"/> was declared in Bics, but not implemented yet.
        /// </summary>
        /// <param name="m">nothing</param>
        /// <returns>nothing</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(Map m)
        {
            CoLogger.Write("JsonException, Not Supported yet in .Net");
            throw new BicsJsonSerializationException("JsonException, Not Supported yet in .Net");
        }

        /// <summary>
        /// Appends a signed long value to the end of a Json array.
        /// </summary>
        /// <param name="l">a long value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public  IJsonArray put(long l)
        {
            try
            {
                _jArray.Add(l);
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put long", e, CoLogger.Severity.Error);
                throw new BicsJsonSerializationException("JsonException, when trying to put long");
            }
        }

        /// <summary>
        /// NOT IMPLEMENTED YET
        /// Method <see cref="JsonArray.put(int,java.util.Map)"/> was declared in Bics, but not implemented yet.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <param name="m">nothing</param>
        /// <returns>nothing</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(int i, Map m)
        {
            CoLogger.Write("JsonException, Not Supported yet in .Net");
            throw new BicsJsonSerializationException("JsonException, Not Supported yet in .Net");
        }

        /// <summary>
        /// Overwrites or appends a signed long value to the Json array.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <param name="l">a long value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(int i, long l)
        {
            // An index equal to the count appends, so the array can grow one step at a time; any
            // larger index throws from the indexer.
            if (_jArray.Count == i)
                return put(l);
            try
            {
                // Replaces the element at that index, keeping the array length.
                _jArray[i] = l;
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put long", e,
                    CoLogger.Severity.Error);
                throw new BicsJsonSerializationException("JsonException, when trying to put long");
            }
        }

        /// <summary>
        /// Overwrites or appends a signed int value to the Json array.
        /// </summary>
        /// <param name="i1">index in the array</param>
        /// <param name="i2">an int value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(int i1, int i2)
        {
            // Same append-at-count rule as the long overload.
            if (_jArray.Count == i1)
                return put(i2);
            try
            {
                _jArray[i1] = i2;
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put int", e, CoLogger.Severity.Error);
                throw new BicsJsonSerializationException(
                    "JsonException, when trying to put int");
            }
        }

         /// <summary>
        /// Overwrites or appends a signed double value to the Json array.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <param name="d">a double value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(int i, double d)
        {
            // Same append-at-count rule as the long overload.
            if (_jArray.Count == i)
                return put(d);
            try
            {
                _jArray[i] = d;
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put double", e,
                    CoLogger.Severity.Error);
                throw new BicsJsonSerializationException(
                    "JsonException, when trying to put double");
            }
        }

        /// <summary>
        /// NOT IMPLEMENTED YET
        /// Method <see cref="JsonArray.put(int,java.util.Collection)"/> was declared in Bics, but not implemented yet.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <param name="c">nothing</param>
        /// <returns>nothing</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(int i, Collection c)
        {
            CoLogger.Write("JsonException, Not Supported yet in .Net");
            throw new BicsJsonSerializationException("JsonException, Not Supported yet in .Net");
        }

        /// <summary>
        /// Overwrites or appends a signed boolean value to the Json array.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <param name="b">a boolean value, for example <code>true</code> or <code>false</code></param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(int i, bool b)
        {
            // Same append-at-count rule as the long overload.
            if (_jArray.Count == i)
                return put(b);
            try
            {
                _jArray[i] = b;
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put bool", e,
                    CoLogger.Severity.Error);
                throw new BicsJsonSerializationException(
                    "JsonException, when trying to put bool");
            }
        }

        /// <summary>
        /// Appends a signed int value to the end of a Json array.
        /// </summary>
        /// <param name="i">an int value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(int i)
        {
            try
            {
                _jArray.Add(i);
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put int",e,CoLogger.Severity.Error);
                throw new BicsJsonSerializationException("JsonException, when trying to put int");
            }
        }

        /// <summary>
        /// Appends a signed double value to the end of a Json array.
        /// </summary>
        /// <param name="d">a double value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(double d)
        {
            try
            {
                _jArray.Add(d);
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put double",e,CoLogger.Severity.Error);
                throw new BicsJsonSerializationException("JsonException, when trying to put double");
            }
        }

        /// <summary>
        /// Appends a signed string value to the end of a Json array.
        /// </summary>
        /// <param name="s">a string value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(string s)
        {
            try
            {
                _jArray.Add(s);
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put string", e, CoLogger.Severity.Error);
                throw new BicsJsonSerializationException("JsonException, when trying to put string");
            }
        }

        /// <summary>
        /// NOT IMPLEMENTED YET
        /// Method <see cref="JsonArray.put(java.util.Collection)"/> was declared in Bics, but not implemented yet.
        /// </summary>
        /// <param name="c">nothing</param>
        /// <returns>nothing</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(Collection c)
        {
            CoLogger.Write("JsonException, Not Supported yet in .Net");
            throw new BicsJsonSerializationException("JsonException, Not Supported yet in .Net");
        }

        /// <summary>
        /// Appends a signed boolean value to the end of a Json array.
        /// </summary>
        /// <param name="b">a boolean value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(bool b)
        {
            try
            {
                _jArray.Add(b);
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put bool", e, CoLogger.Severity.Error);
                throw new BicsJsonSerializationException("JsonException, when trying to put bool");
            }
        }

        /// <summary>
        /// Removes item from array by a given index.
        /// </summary>
        /// <param name="i">index of the removed array element</param>
        /// <returns>removed <see cref="Java.Lang.Object"/></returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public object remove(int i)
        {
            object retObject = null;
            try
            {
                // An out-of-range index returns null rather than throwing; the value is read
                // through get before removal, so containers come back wrapped.
                if (_jArray.Count > i)
                {
                    retObject = get(i);
                    _jArray.RemoveAt(i);
                }
                return retObject;
            }
            catch (Exception e)
            {
                var errorMessage = String.Format("JsonException, when trying to remove index {0}", i);
                CoLogger.Write(errorMessage,e, CoLogger.Severity.Error);
                throw new BicsJsonSerializationException(errorMessage);
            }
        }

        /// <summary>
        /// Sets a <see cref="Newtonsoft.Json.Linq.JArray"/> value to the Json array.
        /// </summary>
        /// <param name="o">a <see cref="Newtonsoft.Json.Linq.JArray"/> value</param>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public void setInternalJSONArray(object o)
        {
            try
            {
                // A null argument is stored as is; a non-JArray fails the cast and is rethrown.
                _jArray = (JArray)o;
            }
            catch (Exception e)
            {
                CoLogger.Write("case exception when casting to JArray",e);
                throw new BicsJsonSerializationException("case exception when casting to JArray");
            }
        }

        /// <summary>
        /// Returns an <see cref="dramevel.ip.bi.pioneer.core.Connections.Json.Bics.BicsJsonArrayIterator"/>
        /// over the values of the Json array.
        /// </summary>
        /// <returns>an iterator over the Json array</returns>
        public Iterator iterator()
        {
            return new BicsJsonArrayIterator(this);
        }

        /// <summary>
        /// Converts <see cref="DrameVel.Ip.Bi.Bics.Json.Api.IJsonArray"/> to json string.
        /// </summary>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        /// <returns>json string</returns>
        public string getJSONString()
        {
            try
            {
                // ToString emits indented JSON, not compact text.
                return _jArray.ToString();
            }
            catch (Exception e)
            {
                CoLogger.Write("case exception when casting to JArray",e);
                throw new BicsJsonSerializationException("case exception when casting to JArray");
            }
        }

        /// <summary>
        /// Overwrites or appends a signed string value to the Json array.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <param name="s">a string value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(int i, string s)
        {
            // Same append-at-count rule as the other indexed put overloads.
            if (_jArray.Count == i)
                return put(s);
            try
            {
                _jArray[i] = s;
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put bool", e, CoLogger.Severity.Error);
                throw new BicsJsonSerializationException("JsonException, when trying to put bool");
            }
        }

        /// <summary>
        /// Overwrites or appends a signed <see cref="dramevel.ip.bi.pioneer.core.Connections.Json.Bics.BicsJsonObject"/> value to the Json array.
        /// </summary>
        /// <param name="i">index in the array</param>
        /// <param name="jsonObject">a <see cref="DrameVel.Ip.Bi.Bics.Json.Api.IJsonObject"/> value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(int i, IJsonObject jsonObject)
        {

            try
            {
                // Only BicsJsonObject instances are accepted; a null or any other implementation
                // is rejected, and that rejection is logged again and rewrapped by the catch
                // below.
                if (jsonObject is BicsJsonObject bicsJsonObject)
                {
                    if (_jArray.Count == i)
                        this.put((IJsonObject) bicsJsonObject);
                    else
                        _jArray[i] = (JObject) bicsJsonObject.getInternalJSONObject();
                }
                else
                {
                    CoLogger.Write("JsonException, importing IJsonObject is null or no JsonObject.");
                    throw new BicsJsonSerializationException("JsonException, importing IJsonObject is null or no JsonObject.");
                }
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put IJsonObject", e, CoLogger.Severity.Error);
                throw new BicsJsonSerializationException("JsonException, when trying to put IJsonObject");
            }
        }

        /// <summary>
        /// Overwrites or appends a signed <see cref="Java.Lang.Object"/> value to the Json array.
        /// </summary>
        /// <param name="o">The <see cref="Java.Lang.Object"/> to be placed at the end of the Json array</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(object o)
        {
            // Only wrapped objects and arrays are accepted; plain values must go through the typed
            // overloads.
            if (o is BicsJsonObject jsonObject)
                return put((IJsonObject) jsonObject);
            if (o is IJsonArray jsonArray)
                return put(jsonArray);

            CoLogger.Write("JsonException, Not Supported yet in .Net");
            throw new BicsJsonSerializationException("JsonException, Not Supported yet in .Net");
        }

        /// <summary>
        /// Overwrites or appends a signed <see cref="DrameVel.Ip.Bi.Bics.Json.Api.IJsonArray"/> to the Json array.
        /// </summary>
        /// <param name="jsonObject">a <see cref="DrameVel.Ip.Bi.Bics.Json.Api.IJsonArray"/> value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(IJsonArray jsonObject)
        {
            try
            {
                // Adding a JArray that already has a parent makes Json.NET store a copy.
                _jArray.Add((JArray) jsonObject.getInternalJSONArray());
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put JsonObject", e, CoLogger.Severity.Error);
                throw new BicsJsonSerializationException("JsonException, when trying to put JsonObject");
            }
        }

        /// <summary>
        /// Overwrites or appends a signed <see cref="dramevel.ip.bi.pioneer.core.Connections.Json.Bics.BicsJsonObject"/> value to the Json array.
        /// </summary>
        /// <param name="jsonObject"> a <see cref="DrameVel.Ip.Bi.Bics.Json.Api.IJsonObject"/> value</param>
        /// <returns>Json array</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public IJsonArray put(IJsonObject jsonObject)
        {
            try
            {
                _jArray.Add((JObject) jsonObject.getInternalJSONObject());
                return this;
            }
            catch (Exception e)
            {
                CoLogger.Write("JsonException, when trying to put JsonObject", e, CoLogger.Severity.Error);
                throw new BicsJsonSerializationException("JsonException, when trying to put JsonObject");
            }
        }

        /// <summary>
        /// Overrides default <see cref="ToString"/>, which returns Json array as a string.
        /// </summary>
        /// <returns>Json array string object</returns>
        /// <see cref="DrameVel.Ip.Bi.Bics.Exception.JsonException"/>
        public override string ToString()
        {
            return _jArray.ToString();
        }

        /// <summary>
        /// Returns an <see cref="IEnumerator{BicsJsonObject}"/>, which holds all <see cref="BicsJsonObject"/> values in the Json array.
        /// </summary>
        public IEnumerator<IJsonObject> GetEnumerator()
        {
            // Assumes every element is an object; enumeration throws an InvalidCastException on
            // the first non-object element, which is not wrapped. Each element gets a new wrapper
            // on every pass.
            return _jArray.Select(j => new BicsJsonObject((JObject) j)).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
