/*
 * Declares an empty class deriving from java.lang.Object, with no members.
 */
using System;
using java.lang;

namespace org.apache.commons.httpclient
{
    public class HttpConnection : java.lang.Object
    {

    }
}
