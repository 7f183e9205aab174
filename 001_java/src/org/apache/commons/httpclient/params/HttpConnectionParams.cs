/*
 * Connection parameter type that adds only an empty constructor to DefaultHttpParams.
 */
namespace org.apache.commons.httpclient.@params
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    public class HttpConnectionParams : global::org.apache.commons.httpclient.@params.DefaultHttpParams
    {
        public HttpConnectionParams()
        {
        }
    }
}
