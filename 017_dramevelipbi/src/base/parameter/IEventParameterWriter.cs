/*
 * Writes an IParameterList to a BiStringWriter as a JavaScript array of arrays. A second variant
 * also writes an event parameter. Both note IOException.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.util.writers;
namespace dramevel.ip.bi.@base.parameter {
    public interface IEventParameterWriter {
        void writeParameterListAsJsArrayOfArray(BiStringWriter bsw, IParameterList ipl) /* throws IOException */;
        void writeParameterListAndEventParameterAsJsArrayOfArray(BiStringWriter bsw, IParameterList ipl) /* throws IOException */;
    }
}
