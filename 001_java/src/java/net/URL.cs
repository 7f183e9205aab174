/*
 * Holds a URL as four immutable parts, built either from given parts or by parsing an absolute
 * string with System.Uri. toExternalForm rebuilds the text form, and ToString, Equals and
 * GetHashCode all rely on it. openStream reads the whole resource into memory.
 */
using System;

namespace java.net
{
    /// <summary>
    /// A uniform resource locator: protocol, host, port and file.
    /// </summary>
    [Serializable]
    public sealed class URL : java.lang.Object, java.io.Serializable
    {
        private readonly string protocol;
        private readonly string host;
        private readonly int port;
        private readonly string file;

        public URL(string protocol, string host, int port, string file)
        {
            this.protocol = protocol;
            this.host = host;
            this.port = port;
            this.file = file;
        }

        /// <summary>
        /// Port -1 means no port was given, and toExternalForm then writes no ":port".
        /// </summary>
        public URL(string protocol, string host, string file) : this(protocol, host, -1, file) { }

        public URL(string spec)
        {
            Uri uri;
            // Null, or a string that System.Uri cannot read as an absolute URI, throws
            // MalformedURLException.
            if (spec == null || !Uri.TryCreate(spec, UriKind.Absolute, out uri)) throw new MalformedURLException("no protocol: " + spec);
            protocol = uri.Scheme;
            host = uri.Host;
            port = uri.IsDefaultPort ? -1 : uri.Port;
            // PathAndQuery keeps the query but drops any "#" fragment.
            file = uri.PathAndQuery;
        }

        public string getProtocol() => protocol;

        public string getHost() => host;

        public int getPort() => port;

        public string getFile() => file;

        public string getPath()
        {
            // For file "/a/b?x=1" the path is "/a/b".
            int q = file.IndexOf('?');
            return q < 0 ? file : file.Substring(0, q);
        }

        public string toExternalForm() => protocol + ":" + (host != null && host.Length > 0 ? "//" + host + (port == -1 ? "" : ":" + port) : "") + file;

        /// <summary>Opens the resource for reading; only file and http(s) locations can be opened.</summary>
        public java.io.InputStream openStream()
        {
            try
            {
                System.IO.Stream stream = protocol == "file" ? System.IO.File.OpenRead(Uri.UnescapeDataString(getPath()))
                    : System.Net.WebRequest.Create(toExternalForm()).GetResponse().GetResponseStream();
                System.IO.MemoryStream copy = new System.IO.MemoryStream();
                // The source stream is closed once copied, and the caller gets a stream over the
                // copied bytes.
                using (stream) stream.CopyTo(copy);
                return new java.io.ByteArrayInputStream(copy.ToArray());
            }
            catch (System.Exception e) when (!(e is java.lang.Throwable))
            {
                // Java exceptions pass through unchanged; any other exception, such as one from
                // opening a local path or a web request, becomes an IOException that keeps only
                // its message.
                throw new java.io.IOException(e.Message);
            }
        }

        public override string ToString() => toExternalForm();

        public override bool Equals(object obj) => obj is URL u && u.toExternalForm() == toExternalForm();

        public override int GetHashCode() => toExternalForm().GetHashCode();
    }
}
