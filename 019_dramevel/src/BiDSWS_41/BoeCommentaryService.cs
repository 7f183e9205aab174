/*
 * Sends comment create, read, update and delete calls as JSON over HTTP to a REST web service,
 * using a logon token and base URL taken from the session's platform service at construction. Each
 * operation builds its request through CreateCommentaryRequest, which joins the base URL, endpoint
 * and query and sets JSON, token and request-type headers, then runs it through ExecuteRequest.
 * ExecuteRequest decodes the body, handling gzip and charset, and parses it as a JSON object; in
 * its finally block it turns a status outside 2xx into a warning on the session messenger. Create
 * and update flatten a comment's selection into an app context and a data path, joined by a
 * separator that occurs in none of the keys, values or the data provider key. The constructor ends
 * by pinging the base URL, and a ping that throws becomes a warning instead of an exception.
 */
using DrameVel.Cof.ConnectionService;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.services;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiDSWS_41
{
    /// <summary>
    /// Use REST Webservice to retrieve document metadata.
    /// </summary>
    public class BoeCommentaryService : ICommentaryBoeService
    {
        /// <summary>
        /// Header name sent with every request; its value names the operation, such as
        /// CREATE_COMMENT, READ_COMMENTS or PING_WEBSERVICE.
        /// </summary>
        private const string AoHttpRequestType = "AO_REQUEST_TYPE";
        private const string AddCommentEndpoint = "/comments/comment";
        /// <summary>
        /// Delete, update and read share this path, so only the HTTP method and the query string
        /// tell the operations apart.
        /// </summary>
        public static string DeleteCommentEndpoint = "/comment";
        public static string UpdateCommentEndpoint = "/comment";
        public static string ReadCommentEndpoint = "/comment";
        private const string AoAppName = "AO";
        private const string PingWebservice = "PING_WEBSERVICE";

        /// <summary>
        /// Both fields are set once in the constructor; every request carries the token in a
        /// header, and every URL starts with the base URL.
        /// </summary>
        private readonly string _logonToken;
        private readonly string _restBaseUrl;

        public BoeCommentaryService(CoBoeSystemInfo boeSystemInfo)
        {
            // The session service is fetched for this system info or added if absent, and the
            // token and base URL are read from it and its platform service.
            CrBoeSessionServiceBase sessionService = CrSession.Instance.BoeHandler.GetOrAddSessionService(boeSystemInfo) as CrBoeSessionServiceBase;
            CrBoePlatformServiceBase platformService = sessionService.GetPlatformService() as CrBoePlatformServiceBase;
            _logonToken = sessionService.GetDefaultToken();
            _restBaseUrl = platformService.GetRestBaseUrl();

            CoLogger.Write("Rest based URL " + _restBaseUrl, dramevel.ip.bi.pioneer.common.Logging.CoLogger.Severity.Information);
            // Pinging here shows an unreachable service as a warning as soon as the object is
            // built.
            PingBaseUrl();
        }

        #region ICommentaryBoeService Implementation

        /// <summary>
        /// Sends one POST per comment and ignores the response body; a WebException rethrown by
        /// ExecuteRequest ends the loop, and comments already posted stay created.
        /// </summary>
        public void CreateComments(List<ICrCommentLocal> comments, CrDocumentInfo documentInfo)
        {
            foreach (var comment in comments)
            {
                IHttpWebRequest request = CreateCommentaryRequest(HttpMethod.Post.Method, AddCommentEndpoint, "CREATE_COMMENT");

                // The separator is chosen from the full selection, before entries with the value
                // "!SPECIFIED" are dropped.
                var separator = FindSeparator(comment);
                var selection = GetRelevantSelection(comment.Selection);

                // Example: selection {Year: 2020, Region: North}, data provider key DP1 and
                // separator ";" give app context ";DATACELL;DP1;Year;Region" and data path
                // "2020;North". Keys and values of one Dictionary enumerate in the same order, so
                // the positions line up.
                var adContext = CreateAppContext(selection, comment.DataProvider.Key.StringValue, separator);

                var adDataPath = CreateAppDataPath(selection, separator);

                JObject postData = new JObject();
                postData.Add("comment_text", comment.Text);
                postData.Add("app_name", AoAppName);
                postData.Add("app_context", adContext);
                postData.Add("app_datapath", adDataPath);
                // Create uses the document's Guid as source_cuid, while update sends the comment's
                // own DocumentID.
                postData.Add("source_cuid", documentInfo.Guid);

                request.SetContent(postData.ToString());
                ExecuteRequest(request);
            }
        }

        /// <summary>
        /// Fetches every comment for the document with a single GET filtered by source_cuid; an
        /// empty response body yields an empty list.
        /// </summary>
        public List<ICrCommentBoe> ReadComments(CrDocumentInfo documentInfo, CrDataProviderManager dataProviderManager)
        {
            string documentGuid = documentInfo.Guid;

            IHttpWebRequest request = CreateCommentaryRequest(HttpMethod.Get.Method, ReadCommentEndpoint, "READ_COMMENTS", "?source_cuid=" + documentGuid);
            JObject jobj = ExecuteRequest(request);

            if (jobj == null)
            {
                return new List<ICrCommentBoe>();
            }

            JArray jCommentArray = (JArray)jobj.GetValue("entries");
            List<ICrCommentBoe> commentary = new List<ICrCommentBoe>(jCommentArray.Count);

            foreach (JToken jsonComment in jCommentArray)
            {
                try
                {
                    // Create may return null for an entry, and such entries are skipped.
                    CrCommentBoe newComment = CrCommentBoe.Create((JObject)jsonComment, dataProviderManager);

                    if (newComment == null)
                    {
                        continue;
                    }

                    // Of several entries with the same selection, only the first one read is kept.
                    var existingComment = commentary.Find(c => c.HasSameSelection(newComment));
                    if (existingComment != null)
                    {
                        continue;
                    }

                    commentary.Add(newComment);
                }
                catch (Exception e)
                {
                    // A failure in one entry is logged and that entry skipped, so the remaining
                    // entries are still read.
                    CoLogger.Write(e, dramevel.ip.bi.pioneer.common.Logging.CoLogger.Severity.Error);
                    CoLogger.Write("Error reading comments from BIP", dramevel.ip.bi.pioneer.common.Logging.CoLogger.Severity.Error);
                }
            }

            return commentary;
        }

        public void UpdateComments(List<ICrCommentBoe> comments, CrDocumentInfo documentInfo)
        {
            foreach (var comment in comments)
            {
                var separator = FindSeparator(comment);

                var selection = GetRelevantSelection(comment.Selection);

                // Sends one PUT per comment, identified by comment_id in the query, carrying the
                // full text and the rebuilt context and data path.
                IHttpWebRequest request = CreateCommentaryRequest(HttpMethod.Put.Method, UpdateCommentEndpoint, "UPDATE_COMMENT", "?comment_id=" + comment.ID);

                JObject putData = new JObject();
                putData.Add("comment_text", comment.Text);
                putData.Add("source_cuid", comment.DocumentID);
                putData.Add("app_name", AoAppName);
                putData.Add("app_context", CreateAppContext(selection, comment.DataProvider.Key.StringValue, separator));
                putData.Add("app_datapath", CreateAppDataPath(selection, separator));

                request.SetContent(putData.ToString());

                ExecuteRequest(request);
                // Modified is cleared only after ExecuteRequest returns; if it throws, this
                // comment and the ones after it stay marked as modified.
                comment.Modified = false;
            }
        }

        public void DeleteComments(List<ICrCommentBoe> comments, CrDocumentInfo documentInfo)
        {
            foreach (var comment in comments)
            {
                // The DELETE identifies the comment by comment_id and source_cuid in the query and
                // sends no body.
                IHttpWebRequest request = CreateCommentaryRequest(HttpMethod.Delete.Method, DeleteCommentEndpoint, "DELETE_COMMENT", "?comment_id=" + comment.ID + "&source_cuid=" + comment.DocumentID);

                try
                {
                    ExecuteRequest(request);
                }
                catch (Exception e)
                {
                    // The status is read from the exception's Data under the key "status".
                    // NotFound and BadRequest are only logged so the loop goes on; any other
                    // status, or no status entry, is rethrown and stops the loop.
                    var responseStatusCode = e.Data["status"];
                    if (responseStatusCode != null)
                    {
                        if (responseStatusCode.Equals(HttpStatusCode.NotFound) || responseStatusCode.Equals(HttpStatusCode.BadRequest))
                        {
                            CoLogger.Write("Tried to delete comment with ID " + comment.ID + " but it either does not exist on BIP, or the request was wrong.", CoLogger.Severity.Error);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Methods

        private static string CreateAppContext(Dictionary<string, string> selection, string dpKey, string separator)
        {
            // Only the selection keys go into the context; their values go into the data path at
            // the same positions.
            var adHeaderPath = String.Join(separator, selection.Keys);

            return separator + "DATACELL" + separator + dpKey + separator + adHeaderPath;
        }

        private static string CreateAppDataPath(Dictionary<string, string> selection, string separator)
        {
            return String.Join(separator, selection.Values);
        }

        /// <summary>
        /// Keeps every entry whose value is not "!SPECIFIED". If all are dropped, the context ends
        /// in a bare separator, for example ";DATACELL;DP1;", and the data path is "".
        /// </summary>
        private static Dictionary<string, string> GetRelevantSelection(Dictionary<string, string> selection)
        {
            var relevantSelection = new Dictionary<string, string>();
            foreach (var m in selection)
            {
                if (m.Value.Equals("!SPECIFIED"))
                {
                    continue;
                }    
                relevantSelection.Add(m.Key, m.Value);
            }
            return relevantSelection;
        }

        /// <summary>
        /// Returns the first of twelve candidate characters found in no selection key, no value and
        /// not in the data provider key. Example: if a value contains ";", "#" is used. If all
        /// twelve occur, it throws.
        /// </summary>
        private static String FindSeparator(ICrCommentLocal comment)
        {
            var selection = comment.Selection;
            String sep = null;

            String[] tmpSeps = {";", "#", "|", "~", "*", "$", "%", "/", "&", "§", "<", ">"};

            foreach (var separator in tmpSeps)
            {
                bool keyIsOk = selection.Keys.ToList().TrueForAll(k => (!k.Contains(separator)));
                bool valueIsOk = selection.Values.ToList().TrueForAll(v => (!v.Contains(separator)));
                bool dataProviderIsOk = (!comment.DataProvider.Key.StringValue.Contains(separator));

                if (keyIsOk && valueIsOk && dataProviderIsOk)
                {
                    sep = separator;
                    break;
                }
            }

            if (sep == null)
            {
                throw new Exception("No separator found to concatenate data");
            }

            return sep;
        }

        //Creates webrequest based on rest-base-URL depending on the webservice
        private IHttpWebRequest CreateCommentaryRequest(string method, string endpoint, string requestType, string urlParameters = "")
        {
            // Plain concatenation, so urlParameters must begin with "?" and the endpoint with "/"
            // (or be empty for the ping).
            string url = _restBaseUrl + endpoint + urlParameters;
            IHttpWebRequest request = HttpWebRequestFactory.Instance.CreateHttp(url);
            
            request.ContentType = "application/json";
            request.Accept = "application/json";
            request.Method = method;
            request.Headers["X-SAP-LogonToken"] = _logonToken;
            request.Headers[AoHttpRequestType] = requestType;

            return request;
        }

        //returns the content of a request
        public JObject ExecuteRequest(IHttpWebRequest request)
        {
            // An empty body returns null; any other body must parse as a JSON object, otherwise
            // the parse exception propagates to the caller.
            IHttpWebResponse commentsResponse = null;
            string responseString;

            try
            {
                commentsResponse = request.GetResponse();
                responseString = GetResponseString(commentsResponse);

                if (String.IsNullOrEmpty(responseString))
                {
                    return null;
                }

                return JObject.Parse(responseString);
            }
            catch (WebException webException)
            {
                // The response taken from the exception is assigned so the finally block can
                // report its status before the WebException is rethrown.
                commentsResponse = webException.GetHttpWebResponse();
                CoLogger.Write(webException);
                throw;
            }
            finally
            {
                // Runs on both paths, so a non-2xx response produces a warning whether or not
                // GetResponse threw.
                CheckReturnStatusCode(commentsResponse);
            }
        }

        private void CheckReturnStatusCode(IHttpWebResponse commentsResponse)
        {   
            // Null when no response was obtained, so there is no status to report.
            if(commentsResponse == null)
            {
                return;
            }

            // A status outside 200 to 299 becomes a warning message for the user and does not
            // throw; the message text comes from the JSON "message" field when a JSON body is present.
            if (!IsSuccessStatusCode(commentsResponse))
            {
                var resultString = GetResponseString(commentsResponse);
                string message = string.Empty;

                if (!string.IsNullOrEmpty(resultString))
                {
                    // Parse details from body
                    try
                    {
                        JObject responseBody = JObject.Parse(resultString);
                        // If the body has no "message" field, the cast yields null, and the
                        // warning shows no detail.
                        message = (string)responseBody.GetValue("message");
                    }
                    catch (JsonException)
                    {
                        message = string.Empty;
                    }
                }
                
                // The same localized text key is used by PingBaseUrl, with the exception message
                // in place of the response message.
                var coMessengerConfig = new CoMessengerConfig(CoeMessageType.Warning, CoLanguageOptions.GetLocalizedText("msg.CommentsResponseNotSuccessful", "The comment service did not answer successfully: {0}", message)) { Var1 = message };
                CrSession.Instance.Messenger.Add(coMessengerConfig);
            }
        }

        private static bool IsSuccessStatusCode(IHttpWebResponse response)
        {
            // Example: 204 counts as success; 199 and 304 do not.
            int sc = (int)response.StatusCode;
            return (sc >= 200 && sc <= 299);
        }

        // Gets response string from an HTTP response.
        private static string GetResponseString(IHttpWebResponse response)
        {
            Stream stream = response.GetResponseStream();

            if (stream == null)
            {
                return string.Empty;
            }
            // The encoding check ignores case; wrapping the stream means the reader below sees the
            // decompressed bytes.
            if (response.ContentEncoding.ToLower().Contains("gzip"))
            {
                stream = new GZipStream(stream, CompressionMode.Decompress);
            }

            Encoding responseEncoding = GetResponseEncoding(response);

            // read the whole stream in a string
            string responseString = new StreamReader(stream, responseEncoding).ReadToEnd();

            return responseString;
        }

        // Gets the encoding of an HTTP response.
        private static Encoding GetResponseEncoding(IHttpWebResponse iResponse)
        {
            // get the charset from ContentType, use UTF-8 as default if not set
            string charset = iResponse.CharacterSet;
            if (String.IsNullOrEmpty(charset))
            {
                return Encoding.UTF8;
            }
            try
            {
                // An unknown charset name makes GetEncoding throw ArgumentException, and UTF-8 is
                // used instead.
                return Encoding.GetEncoding(charset);
            }
            catch (ArgumentException)
            {
                return Encoding.UTF8;
            }
        }

        //sends a status-check-request using the rest-base-URL to see if the rest-webservices are avaliable
        private void PingBaseUrl()
        {
            try
            {
                //no endpoint is used here to test whether the rest base URL is accessible or not
                IHttpWebRequest request = CreateCommentaryRequest(HttpMethod.Get.Method, string.Empty, PingWebservice);
                // The response body is ignored; only the status check in ExecuteRequest and any
                // exception matter.
                ExecuteRequest(request);

                return;
            }
            catch (Exception e)
            {
                // The exception is swallowed after being shown as a warning, so a failed ping
                // never stops construction.
                var coMessengerConfig = new CoMessengerConfig(CoeMessageType.Warning, CoLanguageOptions.GetLocalizedText("msg.CommentsResponseNotSuccessful", "The comment service did not answer successfully: {0}", e.Message)) { Var1 = e.Message };
                CrSession.Instance.Messenger.Add(coMessengerConfig);
            }
        }
        #endregion
    }
}
