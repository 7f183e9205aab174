/*
 * Acts on one IVariant per call: saving with a string argument, deleting, and reading content as a
 * string. Save and delete report a bool.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.@base.application.variableprocessor.variants {
    public interface IVariantLifeCycleManager {
        bool saveVariant(IVariant iv, string s);
        bool deleteVariant(IVariant iv);
        string getVariantContent(IVariant iv);
    }
}
