// Stand-in of the business-intelligence platform's web services: the REST commentary service
// (comments on a document's data cells), for callers with a logon token of the session service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class CommentaryService
    {
        private readonly PlatformStore _store;
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<JObject> _comments = new List<JObject>();
        private int _nextId = 1;

        public CommentaryService(PlatformStore store, string restBaseUrl)
        {
            _store = store;
            _listener.Prefixes.Add(restBaseUrl.TrimEnd('/') + "/");
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    var context = _listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Answer(context));
                }
            }) { IsBackground = true }.Start();
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            int status = 200;
            JObject answer;
            try
            {
                if (_store.UserOfToken(request.Headers["X-SAP-LogonToken"]) == null)
                {
                    status = 401;
                    answer = Message("The logon token is not valid.");
                }
                else
                {
                    (status, answer) = Dispatch(request.HttpMethod, request.Url.AbsolutePath.TrimEnd('/'), request);
                }
            }
            catch (Exception e)
            {
                status = 400;
                answer = Message(e.Message);
            }
            var body = Encoding.UTF8.GetBytes(answer?.ToString() ?? "");
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private (int, JObject) Dispatch(string method, string path, HttpListenerRequest request)
        {
            var query = request.QueryString;
            lock (_comments)
            {
                if (method == "POST" && path.EndsWith("/comments/comment"))
                {
                    var comment = JObject.Parse(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd());
                    comment["comment_id"] = (_nextId++).ToString();
                    comment["hidden"] = false;
                    _comments.Add(comment);
                    return (201, new JObject { ["comment_id"] = comment["comment_id"] });
                }
                if (path.EndsWith("/comment"))
                {
                    if (method == "GET")
                    {
                        var entries = _comments.Where(c => (string)c["source_cuid"] == query["source_cuid"]);
                        return (200, new JObject { ["entries"] = new JArray(entries) });
                    }
                    var existing = _comments.FirstOrDefault(c => (string)c["comment_id"] == query["comment_id"]);
                    if (existing == null)
                    {
                        return (404, Message("The comment '" + query["comment_id"] + "' does not exist."));
                    }
                    if (method == "PUT")
                    {
                        existing.Merge(JObject.Parse(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd()));
                        return (200, null);
                    }
                    if (method == "DELETE")
                    {
                        _comments.Remove(existing);
                        return (200, null);
                    }
                }
                // The base address answers the client's ping.
                return method == "GET" && !path.Contains("/comment") ? (200, null) : (404, Message("No such resource: " + method + " " + path));
            }
        }

        private static JObject Message(string text) => new JObject { ["message"] = text };
    }
}
