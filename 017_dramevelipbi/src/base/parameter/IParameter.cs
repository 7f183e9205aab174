/*
 * A named parameter node that may hold a string value, a child list, a ModificationType and a
 * processing context object. Values can be set and read as string, int, double or bool. The typed
 * reads have has-checks and getters that take a default. The node can also be copied,
 * canonicalized and marked unmodifiable, and it offers two equality checks, one of which ignores
 * the modification type.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.parameter {
    public interface IParameter {
        string getValue();
        void setValue(string s);
        IParameterList getChildList();
        bool hasChildren();
        bool hasValue();
        void setChildList(IParameterList ipl);
        bool getBooleanValue();
        int getIntValue();
        string getName();
        bool isPathValue();
        ModificationType getModificationType();
        object getProcessingContext();
        void setModificationType(ModificationType mt);
        IParameter copy();
        IParameter setUnmodifiable();
        void modifyInternal(string s, bool b);
        IParameter canonicalize();
        bool getBooleanValueWithDefault(bool b);
        int getIntValueWithDefault(int i);
        double getDoubleValue();
        double getDoubleValueWithDefault(double d);
        bool isEqual(IParameter ip);
        bool isEqualIgnoreModificationType(IParameter ip);
        bool hasBooleanValue();
        bool hasIntValue();
        bool hasDoubleValue();
        string getValueWithDefault(string s);
        bool isUnmodifiable();
        void setValue(int i);
        void setValue(double d);
        void setValue(bool b);
        int getNumberOfChildren();
        void setProcessingContext(object o);
    }
}
