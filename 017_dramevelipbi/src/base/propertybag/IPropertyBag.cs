/*
 * Makes a property reader clearable, initializable from an IParameterList, and able to be marked
 * unmodifiable.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.parameter;
namespace dramevel.ip.bi.@base.propertybag {
    public interface IPropertyBag : IPropertyBagReader {
        void clear();
        void initialize(IParameterList ipl);
        void setUnmodifiable();
    }
}
