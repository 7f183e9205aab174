/*
 * Extends an object description with session binding. It adds getter and setter pairs for a
 * variable processor, a variant catalog, a user variant flag and a variant life cycle manager.
 * Each setter takes the type its getter returns, and this contract places no order on setting the
 * four values.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.@base.application.variableprocessor.variants {
    public interface IVariantObjectDescription
         : dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject 
    {
        void setVariableProcessor(IVariableProcessor ivp);
        IVariableProcessor getVariableProcessor();
        void setVariantCatalog(IVariantCatalog ivc);
        IVariantCatalog getVariantCatalog();
        void setUserVariant(bool b);
        bool isUserVariant();
        void setVariantLifeCycleManager(IVariantLifeCycleManager ivlcm);
        IVariantLifeCycleManager getVariantLifeCycleManager();
    }
}
