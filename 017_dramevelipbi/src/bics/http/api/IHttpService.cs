/*
 * Declares a service, named by SERVICE_NAME, whose newHttp builds an IHttp from three strings, a
 * java.net.Proxy and a list.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.http.api
{
    public interface IHttpService
    {
        public const string SERVICE_NAME = "HTTP_SERVICE";

        /// <summary>
        /// The Signature attribute records that the list is a java.util.List of java.lang.String,
        /// which the C# parameter type does not show.
        /// </summary>
        [Signature("(Ljava/lang/String;Ljava/net/Proxy;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<Ljava/lang/String;>;)Lcom/sap/ip/bi/bics/http/api/IHttp;")]
        IHttp newHttp(string s1, java.net.Proxy p, string s2, string s3, java.util.List l);

        [HideFromJava]
        sealed class __Fields
        {
            public const string SERVICE_NAME = "HTTP_SERVICE";

            private __Fields()
            {
            }
        }
    }
}
