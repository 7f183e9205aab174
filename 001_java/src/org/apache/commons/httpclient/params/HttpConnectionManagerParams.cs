/*
 * Connection-manager parameter type that adds nothing to HttpConnectionParams beyond an empty
 * constructor.
 */
namespace org.apache.commons.httpclient.@params
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    public class HttpConnectionManagerParams : global::org.apache.commons.httpclient.@params.HttpConnectionParams
    {
        public HttpConnectionManagerParams()
        {
        }
    }
}
