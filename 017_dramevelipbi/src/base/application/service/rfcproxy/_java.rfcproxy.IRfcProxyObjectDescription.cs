/*
 * An object description that holds settable state: a connection container, an untyped resource, a
 * system alias, and flags for profiling and debug information and for multi-threading. Each value
 * has a getter and a setter. The flag getters are named withProfilingAndDebugInformation and
 * getUseMultiThreading.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.objectfactory.objecttypeaccess.IObjectDescription" })]
    public interface IRfcProxyObjectDescription : dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        dramevel.ip.bi.@base.service.connection.IConnectionContainer getConnectionContainer();

        object getResource();

        string getSystemAlias();

        bool withProfilingAndDebugInformation();

        bool getUseMultiThreading();

        void setResource(object o);

        void setSystemAlias(string s);

        void setUseMultiThreading(bool b);

        void setWithProfilingAndDebugInformation(bool b);

        void setConnectionContainer(dramevel.ip.bi.@base.service.connection.IConnectionContainer icc);
    }
}
