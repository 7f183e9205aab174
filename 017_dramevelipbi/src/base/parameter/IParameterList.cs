/*
 * Declares the name-keyed parameter store that command parameter lists and command sequences build
 * on. A parameter is addressed by a string name and, for names holding several values, by an int
 * index, so most accessors come in a pair: name only, or name and index. Values are read as
 * strings or converted to int, double or bool. WithDefault forms take the fallback as their last
 * argument, and has...Value forms allow a test first. Whole-list operations cover copying, making
 * unmodifiable, comparing, merging another list in through modify or complete, and subtracting
 * equal parameters.
 */
namespace dramevel.ip.bi.@base.parameter
{
    public interface IParameterList
    {
        /// <summary>
        /// ICommandSequence redeclares COMMAND with the same value, and __Fields repeats both names
        /// here.
        /// </summary>
        public const string COMMAND = "BI_COMMAND";
        public const string COMMAND_TYPE = "BI_COMMAND_TYPE";
        dramevel.ip.bi.util.StringEnumeration getNameEnumeration();
        int[] getIndices(string s);
        bool exists(string s, int i);
        /// <summary>
        /// Name, then value, then index.
        /// </summary>
        dramevel.ip.bi.@base.parameter.IParameter set(string s1, string s2, int i);
        dramevel.ip.bi.@base.parameter.IParameter getParameter(string s, int i);
        bool isEmpty();
        dramevel.ip.bi.@base.parameter.IParameter remove(string s, int i);
        bool exists(string s);
        dramevel.ip.bi.@base.parameter.IParameter getParameter(string s);
        string getValue(string s);
        dramevel.ip.bi.@base.parameter.ParameterEnumeration getParameters();
        dramevel.ip.bi.@base.parameter.IParameterList copy();
        /// <summary>
        /// Returns an IParameterList instead of void, so the call can be chained; isUnmodifiable
        /// reads the state back.
        /// </summary>
        dramevel.ip.bi.@base.parameter.IParameterList setUnmodifiable();
        string[] getNames();
        string getValueWithDefault(string s1, string s2);
        bool existsAny(string s);
        string getValueWithDefault(string s1, int i, string s2);
        void set(dramevel.ip.bi.@base.parameter.IParameter ip, int i);
        void set(dramevel.ip.bi.@base.parameter.IParameter ip);
        dramevel.ip.bi.@base.parameter.IParameter set(string s1, string s2);
        bool getBooleanValueWithDefault(string s, bool b);
        int getIntValueWithDefault(string s, int i);
        /// <summary>
        /// modify and complete each take another IParameterList to combine into this one.
        /// </summary>
        void modify(dramevel.ip.bi.@base.parameter.IParameterList ipl);
        bool isUnmodifiable();
        dramevel.ip.bi.@base.parameter.IParameter remove(string s);
        dramevel.ip.bi.@base.parameter.IParameterList canonicalize();
        bool getBooleanValue(string s);
        int getIntValue(string s);
        void complete(dramevel.ip.bi.@base.parameter.IParameterList ipl);
        void remove(dramevel.ip.bi.@base.parameter.IParameter ip);
        void removeAll();
        dramevel.ip.bi.@base.parameter.IParameter set(string s, bool b);
        dramevel.ip.bi.@base.parameter.ParameterEnumeration getParameters(string s);
        dramevel.ip.bi.@base.parameter.IParameter set(string s, int i);
        dramevel.ip.bi.@base.parameter.IParameter set(string s, int i1, int i2);
        dramevel.ip.bi.@base.parameter.IParameter set(string s, double d);
        dramevel.ip.bi.@base.parameter.IParameter set(string s, double d, int i);
        dramevel.ip.bi.@base.parameter.IParameter set(string s, bool b, int i);
        int getNumberOfParameters();
        int getNumberOfParameters(string s);
        int getMinimumIndex(string s);
        int getMaximumIndex(string s);
        /// <summary>
        /// Belongs with getIndices, getMinimumIndex and getMaximumIndex for names stored under
        /// several indices.
        /// </summary>
        bool isMultiValued(string s);
        int getIndex(dramevel.ip.bi.@base.parameter.IParameter ip);
        void removeAll(string s);
        string getValue(string s, int i);
        int getIntValue(string s, int i);
        /// <summary>
        /// With two int parameters the compiler cannot catch swapped arguments here or in
        /// set(string, int, int). The double overloads show the order by type: set(string, double,
        /// int) puts the value before the index, and getDoubleValueWithDefault(string, int, double)
        /// puts the index before the default.
        /// </summary>
        int getIntValueWithDefault(string s, int i1, int i2);
        double getDoubleValue(string s);
        double getDoubleValue(string s, int i);
        double getDoubleValueWithDefault(string s, double d);
        double getDoubleValueWithDefault(string s, int i, double d);
        bool getBooleanValue(string s, int i);
        bool getBooleanValueWithDefault(string s, int i, bool b);
        /// <summary>
        /// Array forms return the values under one name in a single call, as strings or converted
        /// to int, double or bool.
        /// </summary>
        string[] getValues(string s);
        dramevel.ip.bi.util.StringEnumeration getValueEnumeration(string s);
        int[] getIntValues(string s);
        double[] getDoubleValues(string s);
        bool[] getBooleanValues(string s);
        bool hasIntValue(string s);
        bool hasIntValue(string s, int i);
        bool hasDoubleValue(string s);
        bool hasDoubleValue(string s, int i);
        bool hasBooleanValue(string s);
        bool hasBooleanValue(string s, int i);
        bool isEqual(dramevel.ip.bi.@base.parameter.IParameterList ipl);
        bool isEqualIgnoreModificationType(dramevel.ip.bi.@base.parameter.IParameterList ipl);
        dramevel.ip.bi.@base.parameter.IParameterList subtractEqualParameters(dramevel.ip.bi.@base.parameter.IParameterList ipl);
        /// <summary>
        /// Uses the concrete java.util.ArrayList in its signature, unlike the untyped List and
        /// enumeration returns elsewhere.
        /// </summary>
        global::java.util.ArrayList getPathsFor(string s);

        public sealed class __Fields
        {
            public const string COMMAND = "BI_COMMAND";
            public const string COMMAND_TYPE = "BI_COMMAND_TYPE";
            private __Fields() { }
        }
    }
}
