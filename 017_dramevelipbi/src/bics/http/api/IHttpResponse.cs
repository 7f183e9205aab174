/*
 * Read-only view of an HTTP response carrying its payload, its cookies and a CSRF token.
 */
using java.util;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.http.api
{
    public interface IHttpResponse
    {
        string getPayload();
        /// <summary>
        /// Returns a raw java.util List, so the cookie entry type is not fixed by this signature.
        /// </summary>
        List getCookies ();
        String getCsrfToken();
    }
}
