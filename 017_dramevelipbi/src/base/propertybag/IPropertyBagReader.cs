/*
 * Reads values by name as string, bool or int, with variants that take a default. It also reports
 * whether the bag is initialized.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.propertybag {
    public interface IPropertyBagReader {
        bool getParameterValueBoolean(string s);
        int getParameterValueInt(string s);
        string getValue(string s);
        bool getValueBooleanWithDefault(string s, bool b);
        int getValueIntWithDefault(string s, int i);
        string getValueWithDefault(string s1, string s2);
        bool initialized();
    }
}
