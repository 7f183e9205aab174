/*
 * Holds the wiring of a variable processor service description as getter and setter pairs. The
 * pairs cover a requestor, a provider processor, a variable container, and a variant context name
 * and type. This contract does not itself extend IServiceDescription. Each setter takes the type
 * its matching getter returns.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.impl;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.@base.application.variableprocessor {
    public interface IVariableProcessorServiceDescriptionAbstract {
        IVariableRequestor getVariableRequestor();
        void setVariableRequestor(IVariableRequestor ivr);
        void setProviderVariableProcessor(IVariableProcessor ivp);
        void setVariableContainer(IVariableContainerBase ivcb);
        IVariableContainerBase getVariableContainer();
        IVariableProcessor getProviderVariableProcessor();
        string getVariantContextName();
        void setVariantContextName(string s);
        VariantContextType getVariantContextType();
        void setVariantContextType(VariantContextType vct);
    }
}
