// Stand-in of the business-intelligence platform's web services: its users, objects and files,
// held in memory and loaded from the file the server is started with.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using BusinessObjects.DSWS.BIPlatform.Desktop;

namespace PlatformServer
{
    public class PlatformStore
    {
        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _passwords = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _userCuids = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Sessions stay here until Logoff removes them, and none of them ever expires. On the
        /// platform, a session ends after a period without use.
        /// </summary>
        private readonly Dictionary<string, string> _sessions = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private readonly List<InfoObject> _objects = new List<InfoObject>();
        private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, MemoryStream> _uploads = new Dictionary<string, MemoryStream>();
        private readonly Dictionary<string, byte[]> _downloads = new Dictionary<string, byte[]>();
        private int _nextId = 1000;

        /// <summary>
        /// Reads the platform file: &lt;user name password [cuid]/&gt; and
        /// &lt;object kind id cuid name [parent] [owner] [description] [file]&gt; with its custom
        /// &lt;property name&gt;value&lt;/property&gt;s, where {rest} stands for the address of its REST services; the
        /// file attribute holds the object's file as base64.
        /// </summary>
        public static PlatformStore Load(string path, string restUrl)
        {
            var store = new PlatformStore();
            var root = XDocument.Load(path).Root;
            foreach (var user in root.Elements("user"))
            {
                var name = (string)user.Attribute("name");
                store._passwords[name] = (string)user.Attribute("password") ?? "";
                store._userCuids[name] = (string)user.Attribute("cuid") ?? NewCuid();
            }
            foreach (var element in root.Elements("object"))
            {
                var info = NewInfoObject((string)element.Attribute("kind"));
                info.ID = (int?)element.Attribute("id") ?? store._nextId++;
                info.IDSpecified = true;
                info.CUID = (string)element.Attribute("cuid") ?? NewCuid();
                info.Name = (string)element.Attribute("name");
                info.Description = (string)element.Attribute("description");
                info.ParentCUID = (string)element.Attribute("parent");
                info.Owner = (string)element.Attribute("owner");
                var properties = element.Elements("property")
                    .Select(p => new CustomPropertiesString { nameID = (string)p.Attribute("name"), Value = p.Value.Replace("{rest}", restUrl) }).ToArray();
                if (properties.Length > 0 && info is GenericInfoObject generic)
                {
                    generic.CustomProperties = new CustomProperties { Items = properties };
                }
                store._objects.Add(info);
                if (element.Attribute("file") != null)
                {
                    store._files[info.CUID] = Convert.FromBase64String((string)element.Attribute("file"));
                }
            }
            return store;
        }

        /// <summary>An object of the platform's class for the kind, a generic one for other kinds.</summary>
        public static InfoObject NewInfoObject(string kind)
        {
            var type = typeof(InfoObject).Assembly.GetTypes()
                .FirstOrDefault(t => t.Name == kind && typeof(InfoObject).IsAssignableFrom(t) && !t.IsAbstract) ?? typeof(GenericInfoObject);
            var info = (InfoObject)Activator.CreateInstance(type);
            info.Kind = kind;
            return info;
        }

        public static string NewCuid() => Guid.NewGuid().ToString("N");

        // Sessions

        /// <summary>The new session's ID, or null where the user or the password is wrong.</summary>
        public string Logon(string user, string password)
        {
            lock (_lock)
            {
                if (user == null || !_passwords.TryGetValue(user, out var expected) || expected != password)
                {
                    return null;
                }
                var session = NewCuid();
                _sessions[session] = user;
                return session;
            }
        }

        public string LogonWithToken(string token)
        {
            lock (_lock)
            {
                if (token == null || !_tokens.TryGetValue(token, out var user))
                {
                    return null;
                }
                var session = NewCuid();
                _sessions[session] = user;
                return session;
            }
        }

        public string TokenOf(string session)
        {
            lock (_lock)
            {
                var token = "token-" + session;
                _tokens[token] = _sessions[session];
                return token;
            }
        }

        public string UserOfToken(string token)
        {
            lock (_lock)
            {
                return token != null && _tokens.TryGetValue(token, out var user) ? user : null;
            }
        }

        public string UserOf(string session)
        {
            lock (_lock)
            {
                return session != null && _sessions.TryGetValue(session, out var user) ? user : null;
            }
        }

        public string UserCuid(string user) => _userCuids[user];

        public void Logoff(string session)
        {
            lock (_lock)
            {
                _sessions.Remove(session);
            }
        }

        public bool ChangePassword(string user, string oldPassword, string newPassword)
        {
            lock (_lock)
            {
                if (_passwords[user] != oldPassword)
                {
                    return false;
                }
                _passwords[user] = newPassword;
                return true;
            }
        }

        // Objects

        public InfoObject Find(string cuid)
        {
            lock (_lock)
            {
                return _objects.FirstOrDefault(o => o.CUID == cuid);
            }
        }

        /// <summary>The user's own object of a kind (favourites folder, personal category).</summary>
        public InfoObject OwnObject(string user, string kind)
        {
            lock (_lock)
            {
                return _objects.FirstOrDefault(o => o.Kind == kind && string.Equals(o.Owner, user, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// The objects a path names: cuid://&lt;cuid&gt;, path://name/name/... from the top
        /// objects, or query://{SELECT ... FROM ... WHERE ...}.
        /// </summary>
        public List<InfoObject> Get(string path)
        {
            // No session or user reaches this lookup, so every caller sees every object. The
            // platform returns only the objects that the user's rights allow them to view.
            lock (_lock)
            {
                var cuid = Regex.Match(path, @"^cuid://<([^>]*)>");
                if (cuid.Success)
                {
                    return _objects.Where(o => o.CUID == cuid.Groups[1].Value).ToList();
                }
                if (path.StartsWith("path://", StringComparison.OrdinalIgnoreCase))
                {
                    IEnumerable<InfoObject> level = _objects.Where(o => string.IsNullOrEmpty(o.ParentCUID));
                    var names = path.Substring("path://".Length).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var name in names.Skip(1))
                    {
                        var parents = level.Where(o => o.Name == name).Select(o => o.CUID).ToList();
                        level = _objects.Where(o => parents.Contains(o.ParentCUID));
                    }
                    return level.ToList();
                }
                var query = Regex.Match(path, @"^query://\{(.*)\}$", RegexOptions.Singleline);
                if (!query.Success)
                {
                    throw Faults.Create("Path", "The path '" + path + "' is not valid.");
                }
                // Only the WHERE condition filters the objects here, because the SELECT list and
                // the FROM table are skipped. A query naming any table therefore searches all
                // objects alike, while the platform searches only the table that FROM names.
                var condition = Query.Parse(query.Groups[1].Value);
                return _objects.Where(o => condition == null || condition(o)).ToList();
            }
        }

        public void Create(InfoObject info)
        {
            lock (_lock)
            {
                if (string.IsNullOrEmpty(info.CUID))
                {
                    info.CUID = NewCuid();
                }
                info.ID = _nextId++;
                info.IDSpecified = true;
                _objects.Add(info);
            }
        }

        public void Update(InfoObject info)
        {
            lock (_lock)
            {
                var index = _objects.FindIndex(o => o.CUID == info.CUID || (info.IDSpecified && o.ID == info.ID));
                if (index < 0)
                {
                    throw Faults.Create("NotFound", "The object '" + (info.CUID ?? info.ID.ToString()) + "' does not exist.");
                }
                info.ID = _objects[index].ID;
                info.IDSpecified = true;
                info.CUID = _objects[index].CUID;
                _objects[index] = info;
            }
        }

        /// <summary>Deletes the object with all that it holds; the count of deleted objects.</summary>
        public int Delete(InfoObject info)
        {
            lock (_lock)
            {
                var target = _objects.FirstOrDefault(o => o.CUID == info.CUID || (info.IDSpecified && o.ID == info.ID));
                if (target == null)
                {
                    throw Faults.Create("NotFound", "The object '" + (info.CUID ?? info.ID.ToString()) + "' does not exist.");
                }
                var doomed = new List<InfoObject> { target };
                for (int i = 0; i < doomed.Count; i++)
                {
                    doomed.AddRange(_objects.Where(o => o.ParentCUID == doomed[i].CUID));
                }
                foreach (var o in doomed)
                {
                    _objects.Remove(o);
                    _files.Remove(o.CUID);
                }
                return doomed.Count;
            }
        }

        // Files

        public string StartUpload()
        {
            lock (_lock)
            {
                var id = NewCuid();
                _uploads[id] = new MemoryStream();
                return id;
            }
        }

        public void Upload(string uploadId, byte[] data)
        {
            lock (_lock)
            {
                if (!_uploads.TryGetValue(uploadId ?? "", out var stream))
                {
                    throw Faults.Create("Upload", "The upload '" + uploadId + "' is not open.");
                }
                stream.Write(data ?? new byte[0], 0, data?.Length ?? 0);
            }
        }

        public void FinishUpload(string uploadId, string cuid)
        {
            lock (_lock)
            {
                if (!_uploads.TryGetValue(uploadId ?? "", out var stream))
                {
                    throw Faults.Create("Upload", "The upload '" + uploadId + "' is not open.");
                }
                if (!_objects.Any(o => o.CUID == cuid))
                {
                    throw Faults.Create("NotFound", "The object '" + cuid + "' does not exist.");
                }
                _uploads.Remove(uploadId);
                _files[cuid] = stream.ToArray();
            }
        }

        public string StartDownload(string cuid)
        {
            lock (_lock)
            {
                if (!_files.TryGetValue(cuid ?? "", out var content))
                {
                    throw Faults.Create("NotFound", "The object '" + cuid + "' has no file.");
                }
                var id = NewCuid();
                _downloads[id] = content;
                return id;
            }
        }

        public byte[] Download(string downloadId)
        {
            lock (_lock)
            {
                if (!_downloads.TryGetValue(downloadId ?? "", out var content))
                {
                    throw Faults.Create("Download", "The download '" + downloadId + "' is not open.");
                }
                return content;
            }
        }

        public void FinishDownload(string downloadId)
        {
            lock (_lock)
            {
                _downloads.Remove(downloadId ?? "");
            }
        }
    }
}
