/*
 * Declares an empty class that implements java.lang.Cloneable.
 */
using java.lang;

namespace org.apache.commons.httpclient
{
    public class HostConfiguration : java.lang.Cloneable.__Interface
    {
    }
}
