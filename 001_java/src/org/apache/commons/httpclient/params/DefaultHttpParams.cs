/*
 * Declares the HttpParams operations without any storage. These are typed get and set for long,
 * int, double and boolean, raw object get and set, defaults chaining, and local versus inherited
 * lookups. The class has no fields, and each operation throws MethodNotImplementedException with
 * an empty message. It is marked Serializable and Cloneable, yet clone throws too.
 * HttpConnectionParams and HttpConnectionManagerParams inherit these members without change.
 */
namespace org.apache.commons.httpclient.@params
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    /// <summary>
    /// Parameter holder whose every member, including clone and clear, throws
    /// MethodNotImplementedException; only construction succeeds.
    /// </summary>
    public class DefaultHttpParams :
        global::java.io.Serializable,
        global::java.lang.Cloneable.__Interface,
        global::org.apache.commons.httpclient.@params.HttpParams
    {
        /// <summary>
        /// Throws on every call, so callers cannot obtain a shared default parameter set.
        /// </summary>
        public static global::org.apache.commons.httpclient.@params.HttpParams getDefaultParams()
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        /// <summary>
        /// Takes object rather than a factory type, so any argument compiles; the call still
        /// throws.
        /// </summary>
        [global::Java.runtime.PanicPoint("real object is from type HttpParamsFactory")]
        public static void setHttpParamsFactory(object httpParamsFactory)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        /// <summary>
        /// Like every getter and setter below, this throws; the default arguments are never
        /// returned.
        /// </summary>
        public void setParameters(string[] names, object value)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void clear()
        {
            // Nothing is stored, so there is nothing to clear, and the call throws anyway.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public object clone()
        {
            // The class declares Cloneable, but this throws, so a params object cannot be
            // duplicated this way.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public global::org.apache.commons.httpclient.@params.HttpParams getDefaults()
        {
            // No parent chain exists: setDefaults throws before reading its argument, and this
            // cannot return one.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void setDefaults(global::org.apache.commons.httpclient.@params.HttpParams @params)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public object getParameter(string name)
        {
            // Throws for every name, including null, without attempting a lookup.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void setParameter(string name, object value)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public long getLongParameter(string name, long defaultValue)
        {
            // Typed getters and setters come in pairs but neither side stores or converts
            // anything. A value passed to a setter could never be read back through its getter.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void setLongParameter(string name, long value)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public int getIntParameter(string name, int defaultValue)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void setIntParameter(string name, int value)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public double getDoubleParameter(string name, double defaultValue)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void setDoubleParameter(string name, double value)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public bool getBooleanParameter(string name, bool defaultValue)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void setBooleanParameter(string name, bool value)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public bool isParameterSet(string name)
        {
            // Neither this nor isParameterSetLocally can report anything, so a caller cannot tell
            // a local setting from an inherited one.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public bool isParameterSetLocally(string name)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public bool isParameterTrue(string name)
        {
            // isParameterTrue and isParameterFalse both throw for any name, so no boolean test on
            // a parameter is possible here.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public bool isParameterFalse(string name)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        /// <summary>
        /// The constructor does nothing, so instances of this class and its subclasses can be
        /// created even though no member works.
        /// </summary>
        public DefaultHttpParams()
        {
        }
    }
}
