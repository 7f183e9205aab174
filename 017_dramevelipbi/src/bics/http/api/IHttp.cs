/*
 * Sends an IHttpRequest and gets back an IHttpResponse, and separately encodes a string.
 */
using dramevel.ip.bi.@base.service.session;
using System;

namespace dramevel.ip.bi.bics.http.api
{
    public interface IHttp
    {
        IHttpResponse fetch(IHttpRequest ihr);
        String encode(string s);
    }
}
