/*
 * Extension helpers for HTTP work: reading and logging the response carried by a WebException,
 * turning cookie lists into strings and back, adding cookies to a container, and handling URIs.
 * Responses are reached through GetHttpWebResponse, which adapts a raw HttpWebResponse when
 * needed. ParseCookies splits a header-like string into name/value and attribute tokens with
 * CookieRegex and CookieProperties. ToCookieString goes the other way through AddToBuilder and
 * AppendKvp. ConcatUri and ToHttps build on Uri and UriBuilder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DrameVel.Cof.ConnectionService.Http;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.FrameworkExt.Extensions;

namespace DrameVel.Cof.ConnectionService.Extensions
{
    public static class HttpUtils
    {
        #region public members

        /// <summary>
        /// A null exception or one without an HTTP response yields an empty string; read errors are
        /// logged and also yield an empty string.
        /// </summary>
        public static string GetResponseStreamContent(this WebException webException)
        {
            try
            {
                var httpWebResponse = webException?.GetHttpWebResponse();
                return httpWebResponse == null ? string.Empty : httpWebResponse.GetResponseStreamContent();
            }
            catch (Exception ex)
            {
                TraceLog.Warn(FrameworkLogCategory.Connection,
                    $"Got exception while trying to get the response of web exception '{webException?.Message}': {ex.Message}");
            }
            return string.Empty;
        }

        public static void LogWebException(this WebException ex)
        {
            LogWebException(ex, out _);
        }
        
        /// <summary>
        /// Logs the exception first, then headers, URI, status and body when an HTTP response
        /// exists; otherwise responseString stays empty.
        /// </summary>
        public static void LogWebException(this WebException ex, out string responseString)
        {
            responseString = string.Empty;
            TraceLog.Error(FrameworkLogCategory.Connection, ex);
            var httpWebResponse = ex.GetHttpWebResponse();
            if (httpWebResponse == null)
            {
                return;
            }

            TraceLog.Error(FrameworkLogCategory.Connection,
                $"Response Info -> Headers: {httpWebResponse.Headers?.ToString().Trim()}, ResponseUri: {httpWebResponse.ResponseUri}, StatusCode: {httpWebResponse.StatusCode}");
            responseString = httpWebResponse.GetResponseStreamContent();
            if (!string.IsNullOrWhiteSpace(responseString))
            {
                TraceLog.Error(FrameworkLogCategory.Connection, responseString);
            }
        }

        /// <summary>
        /// Each cookie becomes "name=value; path=..; domain=..", with ", " between cookies and
        /// trailing separators trimmed. For example, cookie a=1 with path "/" and domain "h" gives
        /// "a=1; path=/; domain=h".
        /// </summary>
        public static string ToCookieString(this IEnumerable<Cookie> cookies)
        {
            if (cookies == null)
            {
                return string.Empty;
            }
            var builder = new StringBuilder();
            foreach (var cookie in cookies)
            {
                cookie.AddToBuilder(builder);
                builder.Append(", ");
            }
            return builder.ToString().TrimEnd(' ', ',', ';');
        }
        
        /// <summary>
        /// A null container throws, while a null collection is only logged. Null entries are
        /// skipped, and each failed add is logged without stopping the rest.
        /// </summary>
        public static void AddRange(this CookieContainer cookieContainer, IEnumerable<Cookie> cookies)
        {
            if (cookieContainer == null)
            {
                throw new ArgumentNullException(nameof(cookieContainer));
            }
            if (cookies == null)
            {
                TraceLog.Warn(FrameworkLogCategory.Connection, "Provided cookie collection is null.");
                return;
            }
            foreach (var cookie in cookies)
            {
                if (cookie == null)
                {
                    continue;
                }
                try
                {
                    cookieContainer.Add(cookie);
                }
                catch (Exception exception)
                {
                    TraceLog.Warn(FrameworkLogCategory.Connection, $"Failed to add cookie '{cookie}' (domain: {cookie.Domain}, path: {cookie.Path}). Error: {exception}");
                }
            }
        }

        public static IEnumerable<Cookie> ParseCookies(this string cookieString, string domain)
        {
            TraceLog.Debug(FrameworkLogCategory.Connection, $"Parsing cookie string for domain '{domain}': {cookieString}");
            // The pattern is a character class, so it matches a single character from those
            // letters or '|' followed by "=;" and drops the "=". For example, "HttpOnly=;" becomes
            // "HttpOnly;" because 'y' is in the class.
            var adjusted = Regex.Replace(cookieString, "([domain|httponly|secure])(=;)", "$1;", RegexOptions.IgnoreCase);
            if (!string.Equals(adjusted, cookieString))
            {
                TraceLog.Debug(FrameworkLogCategory.Connection, $"Adjusted cookie string: {adjusted}");
                cookieString = adjusted;
            }
            var cookies = new List<Cookie>();
            Cookie currCookie = null;
            // Each match is one token: group 1 is the key, and the optional group 2 is the value
            // up to ';', the end, or a comma before the next word. For example, "sid=abc; Path=/x;
            // HttpOnly, t=1" yields sid with path /x and HttpOnly set, then t=1 with path "/".
            foreach (var match in CookieRegex.Matches(cookieString).OfType<Match>())
            {
                string key = null;
                string value = null;
                try
                {
                    if (!match.Success || match.Groups.Count < 2)
                    {
                        continue;
                    }
                    key = match.Groups[1].Value.Trim();
                    // An unmatched value group gives an empty string here, which the checks below
                    // treat as blank.
                    value = match.Groups.Count > 2 ? match.Groups[2].Value.Trim() : null;

                    // A token that is not a known attribute starts a new cookie with path "/" and
                    // the given domain, but only when it has a value.
                    if (!CookieProperties.ContainsKey(key))
                    {
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            continue;
                        }
                        //a value was found for an unknown property -> create a new cookie
                        currCookie = new Cookie(key, value, "/", domain);
                        cookies.Add(currCookie);
                        continue;
                    }

                    // Attributes that appear before any cookie have nothing to attach to and are
                    // dropped.
                    if (currCookie == null)
                    {
                        continue;
                    }
                    var lowKey = key.ToLowerInvariant();
                    switch (lowKey)
                    {
                        case PropDomain:
                            // A blank Domain attribute falls back to the domain passed in.
                            currCookie.Domain = !string.IsNullOrWhiteSpace(value) ? value : domain;
                            break;
                        case PropPath:
                            currCookie.Path = value;
                            break;
                        case PropSecure:
                            // A bare flag such as "Secure" means true; otherwise ToBool on the
                            // value decides.
                            currCookie.Secure = string.IsNullOrWhiteSpace(value) || value.ToBool();
                            break;
                        case PropHttpOnly:
                            currCookie.HttpOnly = string.IsNullOrWhiteSpace(value) || value.ToBool();
                            break;
                        case PropPort:
                            // Port is set only when the value parses as an integer; any
                            // CookieException that follows is logged below.
                            if (int.TryParse(value, out var _))
                            {
                                currCookie.Port = value;
                            }
                            break;
                    }
                }
                catch (CookieException cookieException)
                {
                    TraceLog.Warn(FrameworkLogCategory.Connection, $"Invalid cookie. Cannot be parsed - '{cookieException.Message}'. Key: {key}, Value: {value}");
                }
                catch (Exception exception)
                {
                    TraceLog.Warn(FrameworkLogCategory.Connection, exception);
                }
            }
            // Duplicates, as judged by CookieComparer.Instance, are removed lazily when the result
            // is enumerated.
            return cookies.Distinct(CookieComparer.Instance);
        }

        public static string GetHost(this string url)
        {
            // A string that Uri.TryCreate cannot parse yields an empty string.
            return Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out Uri uri) ? uri.Host : string.Empty;
        }

		public static Uri ConcatUri(this string root, string relativeUri)
        {
			// The root must parse as an absolute URI, or the Uri constructor throws.
			var uri = new Uri(root);
			relativeUri = relativeUri?.Trim();
			if (string.IsNullOrWhiteSpace(relativeUri))
			{
				return uri;
			}

			//relativeUri path "/a/b?query1=a" with existing query "?query2=c&query3=d": 
			//new Uri(uri, "/a/b?query1=a") will discard the existing query "?query2=c&query3=d".
			//That's why we need a special case here to add them to the relativeUri or the existing query.
			if (relativeUri.IndexOf('?') >= 0
				&& !string.IsNullOrWhiteSpace(uri.Query)
				&& uri.AbsoluteUri.Contains("?"))
			{
				var firstPartQuery = string.Empty;
				if (!relativeUri.StartsWith("?"))
				{
					var arr = relativeUri.Split(new[] { '?' }, 2);
					if (arr.Length > 1 && !string.IsNullOrWhiteSpace(arr[0]))
					{
						firstPartQuery = uri.Query;
						uri = new Uri(uri, arr[0]);
						relativeUri = arr[1];
					}
				}
				relativeUri = $"{firstPartQuery}&{relativeUri.TrimStart('?')}";
				var ub = new UriBuilder(uri);
				// The UriBuilder getter returns the query with a leading '?' and the setter adds
				// one, so a leading '?' is trimmed off before assignment.
				ub.Query = (ub.Query + relativeUri).TrimStart('?');
				return ub.Uri;
			}
			return new Uri(uri, relativeUri);
        }

        public static string ToHttps(this string uri)
        {
            return ToHttps(uri, out _);
        }

        /// <summary>
        /// Try to convert uri to https if possible (not application).
        /// </summary>
        /// <param name="uri">URI to convert</param>
        /// <param name="isAlreadyHttps">Output parameter to determine if already https.</param>
        /// <returns>Converted URI or the original, if conversion failed.</returns>
        public static string ToHttps(this string uri, out bool isAlreadyHttps)
        {
            if (string.IsNullOrWhiteSpace(uri))
            {
                // The exception's message is only the parameter name.
                throw new ArgumentException(nameof(uri));
            }
            isAlreadyHttps = true;
            try
            {
                UriBuilder uriBuilder = new UriBuilder(uri);
                if (uriBuilder.Scheme == Uri.UriSchemeHttps)
                {
                    if (uriBuilder.Port == 80)
                    {
                        uriBuilder.Port = -1;
                    }
                    return uriBuilder.Uri.AbsoluteUri;
                }
                isAlreadyHttps = false;

                var defaultPort = uriBuilder.Uri.IsDefaultPort;
                uriBuilder.Scheme = Uri.UriSchemeHttps;
                if (!uri.Contains(uriBuilder.Port.ToString(System.Globalization.CultureInfo.InvariantCulture)) ||
                    (defaultPort && !uriBuilder.Uri.IsDefaultPort))
                {
                    uriBuilder.Port = -1;
                }
                return uriBuilder.Uri.AbsoluteUri;
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Connection, $"Exception while converting uri '{uri}' to https: {ex}");
            }
            // If UriBuilder throws before the scheme check, the input comes back with
            // isAlreadyHttps still true.
            return uri;
        }

        #endregion

        #region NonPublic static

        /// <summary>
        /// The lazy key and value let ';', the end of input, or a comma followed by non-space end
        /// each token; IgnoreCase also lets keys match attributes in any case.
        /// </summary>
        private static readonly Regex CookieRegex = new Regex(@"(?:\s*)(.+?)(?:=(.+?))?(?:;|$|,\s*(?!\s))", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        private const string PropPath = "path";
        private const string PropPort = "port";
        private const string PropDomain = "domain";
        private const string PropSecure = "secure";
        private const string PropHttpOnly = "httponly";
        private const string PropExpires = "expires";

        /// <summary>
        /// Keys decide whether a token is an attribute or a new cookie, compared
        /// case-insensitively; Expires, Max-Age, Comment, CommentURL and SameSite are recognized
        /// but not applied.
        /// </summary>
        private static readonly IDictionary<string, Type> CookieProperties = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            {PropPath, typeof(string)},
            {PropExpires, typeof(DateTime)},
            {"Max-Age", typeof(int)},
            {"Comment", typeof(string)},
            {PropPort, typeof(string)},
            {PropDomain, typeof(string)},
            {"CommentURL", typeof(string)},
            {PropSecure, typeof(bool)},
            {PropHttpOnly, typeof(bool)},
            {"SameSite", typeof(string)}
        };

        /// <summary>
        /// The name=value pair goes first with no delimiter, and blank path, domain or port values
        /// are skipped. HttpOnly and Secure are written as bare flags, and Expires only when set to
        /// a real date, in sortable UTC form "yyyy-MM-ddTHH:mm:ss".
        /// </summary>
        private static void AddToBuilder(this Cookie cookie, StringBuilder builder)
        {
            builder.AppendKvp(cookie.Name, cookie.Value, appendDelimiter: false);
            builder.AppendKvp(PropPath, cookie.Path);
            builder.AppendKvp(PropDomain, cookie.Domain);
            builder.AppendKvp(PropPort, cookie.Port);
            if(cookie.HttpOnly)
            {
                builder.AppendKvp(PropHttpOnly, null, checkEmpty: false);
            }
            if(cookie.Secure)
            {
                builder.AppendKvp(PropSecure, null, checkEmpty: false);
            }
            if (cookie.Expires != DateTime.MinValue && cookie.Expires != DateTime.MaxValue)
            {
                builder.AppendKvp(PropExpires, cookie.Expires.ToUniversalTime().ToString("s"));
            }
        }

        /// <summary>
        /// A blank key writes nothing. A blank value is skipped unless checkEmpty is false, in
        /// which case only the bare key is written.
        /// </summary>
        private static void AppendKvp(this StringBuilder builder, string key, string value, bool checkEmpty = true, bool appendDelimiter = true)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return;
            }
            var emptyVal = string.IsNullOrWhiteSpace(value);
            if (checkEmpty & emptyVal)
            {
                return;
            }
            if (appendDelimiter)
            {
                builder.Append("; ");
            }
            builder.Append(key);
            builder.Append(emptyVal ? string.Empty : $"={value}");
        }
        #endregion
    }
}
