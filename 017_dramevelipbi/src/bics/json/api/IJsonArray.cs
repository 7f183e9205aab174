/*
 * Declares a JSON array built on java.util and java.lang types, with indexed typed getters and a
 * family of put overloads. Each put returns IJsonArray, so calls can be chained. The array
 * converts to lists and exchanges an untyped internal object, and it extends Iterable so it can be
 * walked. String and Object are aliased to the System types because an alias directive wins over
 * same-named types imported by using java.lang.
 */
using System;
using System.Collections.Generic;
using java.lang;
using String = System.String;
using Object = System.Object;
using java.util;
using java.io;

namespace dramevel.ip.bi.bics.json.api
{
    public interface IJsonArray : Iterable
    {
        String getString(int i);
        int getInt (int i);
        int length();
        IJsonObject getJSONObjectWithEntry(String s1, String s2);
        IJsonArray put(IJsonObject ijo);
        IJsonArray put(double d);
        IJsonObject getJSONObject (int i);
        IJsonArray put(int i, string s);
        List convertToStringList();
        Object get(int i);
        bool getBoolean(int i);
        double getDouble(int i);
        IJsonArray getJSONArray(int i);
        long getLong(int i);
        bool isNull(int i);
        String join(String s);
        IJsonArray put(bool b);
        IJsonArray put(Collection c);
        /// <summary>
        /// A single int argument binds here rather than to put(long) or put(double). Two ints bind
        /// to put(int, int), whose meaning the signature alone does not pin down.
        /// </summary>
        IJsonArray put(int i);
        IJsonArray put(int i, bool b);
        IJsonArray put(int i, Collection c);
        IJsonArray put(int i, double d);
        IJsonArray put(int i1, int i2);
        IJsonArray put(int i, long l);
        IJsonArray put(int i, Map m);
        IJsonArray put(int i, IJsonObject ijo);
        IJsonArray put(long l);
        IJsonArray put(Map m);
        IJsonArray put(IJsonArray ija);
        IJsonArray put(String s);
        Object remove(int i);
        void setInternalJSONArray(Object o);
        /// <summary>
        /// Typed as Object, so callers must know the concrete type before casting the result.
        /// </summary>
        Object getInternalJSONArray();

        string getJSONString();
        List convertToIntegerList();
        List convertToList();
    }
}
