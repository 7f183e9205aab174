/*
 * Adds variant context settings to a session-bound service description. These are a
 * VariantContextType and a context name, each with a setter and a getter. A settable boolean flag
 * marks support for a specific variant catalog.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.@base.application.variableprocessor {
    public interface IVariableContainerServiceDescriptionGeneric
         : IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject 
    {
        void setVariantContextType(VariantContextType vct);
        void setVariantContextName(string s);
        string getVariantContextName();
        VariantContextType getVariantContextType();
        bool supportsSpecificVariantCatalog();
        void setSupportsSpecificVariantCatalog(bool b);
    }
}
