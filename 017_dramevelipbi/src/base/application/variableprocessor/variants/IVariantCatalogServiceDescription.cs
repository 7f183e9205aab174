/*
 * Extends the system service description, the service description and session binding. It adds a
 * context name, a VariantContextType and an IVariableProcessor, each with a getter and a setter.
 * The name and type pair matches what IVariantCatalog exposes through its own getters.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.propertybag;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.@base.application.variableprocessor.variants {
    public interface IVariantCatalogServiceDescription
         : dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject 
    {
        string getContextName();
        void setContextName(string s);
        VariantContextType getContextType();
        void setContextType(VariantContextType vct);
        IVariableProcessor getVariableProcessor();
        void setVariableProcessor(IVariableProcessor ivp);
    }
}
