/*
 * Helpers that read and write the HTTP properties WCF attaches to a Message. Each getter finds the
 * request or response property under its well-known name and, when it is absent, creates and
 * attaches an empty one, so writes through it travel with the message. The header helpers fill a
 * header only when it is missing or empty, so a value already on the message wins. The cookie
 * helper joins cookies into one Cookie header.
 */
using System;
using System.ServiceModel.Channels;
using System.Net;
using System.Text;
using System.Collections.Specialized;
using System.Net.NetworkInformation;

namespace BusinessObjects.DSWS
{
    public class MessageUtil
    {

        /// <summary>
        /// A null message or an empty list is a no-op. When a key holds several values, Get returns
        /// them joined by commas.
        /// </summary>
        public static void addHttpRequestHeaders(ref Message msg, NameValueCollection nameValueList)
        {
            if (msg == null || nameValueList == null || nameValueList.Count == 0)
            {
                return;
            }
            HttpRequestMessageProperty httpProps = getHttpRequestMessageProperty(ref msg);

            foreach (string key in nameValueList.Keys)
            {
                string value = nameValueList.Get(key);

                if (string.IsNullOrEmpty(httpProps.Headers[key]))
                {
                    httpProps.Headers[key] = value;
                }
            }
        }

        public static void addHttpRequestHeader(ref Message msg, string key, string value)
        {
            if (msg == null || key == null)
            {
                return;
            }
            HttpRequestMessageProperty httpProps = getHttpRequestMessageProperty(ref msg);

            if (string.IsNullOrEmpty(httpProps.Headers[key]))
            {
                httpProps.Headers[key] = value;
            }
        }

        public static void addHttpCookies(ref Message msg, CookieCollection cookieCollection)
        {
            if (msg == null || cookieCollection == null || cookieCollection.Count == 0)
            {
                return;
            }

            HttpRequestMessageProperty httpProps = getHttpRequestMessageProperty(ref msg);

            StringBuilder cookieStr = new StringBuilder();
            int i = 0;
            // Builds name=value pairs joined by ';' with no trailing separator: cookies a=1 and
            // b=2 give "a=1;b=2". Path, domain and other cookie attributes are not sent.
            foreach(Cookie c in cookieCollection)
            {
                i++;
                cookieStr.Append(c.Name +"="+ c.Value);
                if(i < cookieCollection.Count)
                    cookieStr.Append(";");
            }
            // Unlike the header helpers, this does not check for an existing Cookie header before
            // adding.
            httpProps.Headers.Add(HttpRequestHeader.Cookie, cookieStr.ToString());
        }

        public static HttpRequestMessageProperty getHttpRequestMessageProperty(ref Message msg)
        {
            return getHttpMessageProperty(ref msg, true) as HttpRequestMessageProperty;
        }

        public static HttpResponseMessageProperty getHttpResponseMessageProperty(ref Message msg)
        {
            return getHttpMessageProperty(ref msg, false) as HttpResponseMessageProperty;

        }

        private static object getHttpMessageProperty(ref Message msg, Boolean isRequest)
        {
            Object prop;  // Either a HttpRequestMessageProperty or a HttpResponseMessageProperty instance

            String messageName = isRequest ? HttpRequestMessageProperty.Name : HttpResponseMessageProperty.Name;

            if (!msg.Properties.TryGetValue(messageName, out prop))
            {
                if (isRequest)
                    prop = new HttpRequestMessageProperty();
                else
                    prop = new HttpResponseMessageProperty();

                // Attaching the new property makes later edits part of the message; for a reply it
                // only supplies an empty header set.
                msg.Properties.Add(messageName, prop);

                return isRequest ? prop as HttpRequestMessageProperty : prop as HttpResponseMessageProperty;
            }
            return isRequest ? prop as HttpRequestMessageProperty : prop as HttpResponseMessageProperty;
        }
    }


    
}
