/*
 * Makes the attribute reader writable with clear, remove by name, and setAttribute overloads for
 * bool, object, string and char. Each overload returns the type the reader uses for that kind.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.util;
namespace dramevel.ip.bi.@base.propertybag {
    public interface IAttributeBag : IAttributeBagReader {
        void clear();
        void removeAttribute(string s);
        TriStateBool setAttribute(string s, bool b);
        object setAttribute(string s, object o);
        string setAttribute(string s1, string s2);
        Character setAttribute(string s, char ch);
    }
}
