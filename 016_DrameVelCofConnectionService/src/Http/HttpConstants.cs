/*
 * String constants for HTTP header names, header values and MIME content types, so requests and
 * responses spell them alike. HTTP header names are case-insensitive, so the mixed-case
 * Content-Length matches just as the lowercase names do.
 */
namespace DrameVel.Cof.ConnectionService.Http
{
    public static class HttpConstants
    {
        public const string Http = "Http";

        public const string ContentType = "content-type";

        public const string Accept = "accept";

        public const string AcceptEncoding = "accept-encoding";

        public const string AcceptLanguage = "accept-language";

        public const string Authorization = "authorization";

        public const string ProxyAuthorization = "proxy-authorization";

        public const string Cookie = "cookie";

        /// <summary>
        /// Response-side counterpart of Cookie: the header a server uses to set cookies.
        /// </summary>
        public const string CookieResponse = "set-cookie";

        public const string ContentLength = "Content-Length";

        public const string ContentEncoding = "content-encoding";

        public const string ContentDisposition = "content-disposition";

        public const string TransferEncoding = "transfer-encoding";

        /// <summary>
        /// Non-standard custom request header, marked as such by its X- prefix.
        /// </summary>
        public const string CustomPurposeHeaderField = "X-SAP-BICS-INA-PURPOSE";

        public const string ContentTypeApplicationJson = "application/json";

        public const string ContentTypeApplicationXml = "application/xml";

        public const string ContentTypeApplicationUrlEncoded = "application/x-www-form-urlencoded";

        public const string XCsrfToken = "X-CSRF-Token";

        public const string CacheControl = "cache-control";

        public const string Fetch = "Fetch";

        /// <summary>
        /// MIME type of Office Open XML spreadsheets (.xlsx).
        /// </summary>
        public const string ContentTypeSpreadSheet = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

        /// <summary>
        /// Generic MIME type for arbitrary binary data.
        /// </summary>
        public const string ContentTypeBinary = "application/octet-stream";
    }
}
