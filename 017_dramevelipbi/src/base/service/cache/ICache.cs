/*
 * A core-service cache keyed by a string plus either a second string or a string array, with a
 * string map passed on put and remove. Entries can be removed by key or key prefix, removed all at
 * once for one string or prefix, or invalidated.
 */
using System;
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.service;
namespace dramevel.ip.bi.@base.service.cache {
    public interface ICache : ICoreService {
        void invalidate();
        void put(string s, string[] sarr, object o, Map/*<String, String>*/ m);
        void put(string s1, string s2, object o, Map/*<String, String>*/ m);
        object get(string s, string[] sarr);
        object get(string s1, string s2);
        void remove(string s, Map/*<String, String>*/ m);
        void removeKey(string s1, string s2);
        void removeKeyPrefix(string s1, string s2);
        void removeAll(string s);
        void removeAllPrefix(string s);
    }
}
