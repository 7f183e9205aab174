/*
 * Declares a JSON object keyed by strings, with typed getters, has and isNull checks, and key
 * iteration. Its put overloads return IJsonObject so calls can be chained, and it exchanges an
 * untyped internal object. As in IJsonArray, String and Object are aliased to the System types to
 * avoid clashes with java.lang.
 */
using System;
using java.util;
using java.io;
using java.lang;
using String = System.String;
using Object = System.Object;

namespace dramevel.ip.bi.bics.json.api
{
    public interface IJsonObject
    {
        IJsonObject put (string s1, string s2);
        IJsonObject put(string s, IJsonObject ijo);
        IJsonArray getJSONArray (string s);
        IJsonObject put(string s, IJsonArray ija);
        int getInt (string s);
        bool has(string s);
        string getString (string s);
        IJsonObject getJSONObject (string s);
        IJsonObject put(string s, int i);
        String getJSONString();
        Object get(string s);
        IJsonObject put(string s, bool b);
        bool getBoolean(string s);
        IJsonObject put(string s, double d);
        Object remove (string s);
        int length ();
        bool isNull(String s);
        double getDouble(String s);
        long getLong(String s);
        /// <summary>
        /// Returns a raw java.util Iterator, so each key comes back untyped and must be cast.
        /// </summary>
        Iterator keys();
        IJsonObject put(string s, Collection c);
        IJsonObject put(string s, long l);
        IJsonObject put(string s, Map m);
        /// <summary>
        /// A call whose key or value fits none of the typed overloads resolves here, since object
        /// accepts any argument, including a non-string key.
        /// </summary>
        IJsonObject put(object key, object value);
        IJsonArray toJSONArray(IJsonArray ija);
        void setInternalJSONObject(Object o);
        Object getInternalJSONObject();
        string getJSONString(int i);
    }
}
