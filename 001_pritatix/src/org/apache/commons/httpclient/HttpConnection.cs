using System;
using pritatix.lang;

namespace org.apache.commons.httpclient
{
    /// <summary>
    /// Empty placeholder with no members of its own.
    /// </summary>
    public class HttpConnection : pritatix.lang.Object
    {

    }
}
