/*
 * Describes a bundle activator with build and version strings, a key and Properties. Resource
 * bundles and resources are looked up by string name. It also has a settable base registration
 * activator and start, stop, activate and deactivate calls.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.bundle {
    public interface IActivatorBase {
        IRegistrationActivator getBaseActivator();
        string getBuildInformation();
        string getBuildInformationAsHtml();
        string getKey();
        Properties getProperties();
        ResourceBundle getResourceBundle(string s);
        string getVersion();
        string getVersionFull();
        void setBaseActivator(IRegistrationActivator ira);
        void start();
        void stop();
        void activate();
        void deactivate();
        URL getResource(string s);
        bool hasResource(string s);
    }
}
