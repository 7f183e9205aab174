/*
 * Client message inspector that adds configured headers and cookies to each outgoing request and
 * keeps the cookie set current from the replies. BeforeSendRequest returns the channel's Via URI,
 * which WCF hands back to AfterReceiveReply as correlation state; Set-Cookie values are parsed
 * against that URI. Each reply carrying Set-Cookie replaces the held collection, so the next
 * request sends the merged cookies.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Collections.Specialized;
using System.Net;

namespace BusinessObjects.DSWS
{
    public sealed class HttpHeaderInspector : IClientMessageInspector
    {
        private NameValueCollection m_httpHeaders;
        private CookieCollection m_cookies;

        /// <summary>
        /// Either argument may be null; BeforeSendRequest then skips that part of the request.
        /// </summary>
        internal HttpHeaderInspector(NameValueCollection headers, CookieCollection cookies)
        {
            this.m_httpHeaders = headers;
            this.m_cookies = cookies;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            if ((m_httpHeaders != null) && (m_httpHeaders.Count > 0))
            {
                MessageUtil.addHttpRequestHeaders(ref request, m_httpHeaders);
            }

            if ((m_cookies != null) && (m_cookies.Count > 0))
            {
                MessageUtil.addHttpCookies(ref request, m_cookies);
            }
            return channel.Via;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            // If the reply has no HTTP response property, the helper attaches an empty one, so the
            // Set-Cookie lookup yields null and the held cookies stay as they are.
            HttpResponseMessageProperty rspProp = MessageUtil.getHttpResponseMessageProperty(ref reply);

            String setCookie = rspProp.Headers.Get("Set-Cookie");
            if (!String.IsNullOrEmpty(setCookie))
            {
                Uri uri = correlationState as Uri;
                CookieContainer container = new CookieContainer();
                // SetCookies parses the header relative to the request URI, and GetCookies below
                // returns only the cookies that match that URI.
                container.SetCookies(uri, setCookie);
                // All cookies held before this reply are carried over, and cookies from the reply
                // take the place of held ones of the same name.
                CookieCollection merged = new CookieCollection();

                if((m_cookies != null) && (m_cookies.Count > 0))
                {
                    merged.Add(m_cookies);
                }
                // The held cookies are merged into a new collection; the configured headers
                // never change.
                merged.Add(container.GetCookies(uri));
                this.m_cookies = merged;
            }
        }

        internal CookieCollection cookies
        {
            get
            {
                return this.m_cookies;
            }
        }

        internal NameValueCollection httpHeaders
        {
            get
            {                
                return m_httpHeaders;
            }
        }

    }
}
