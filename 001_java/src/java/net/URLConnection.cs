namespace java.net
{
    /// <summary>
    /// A connection to the resource a URL names.
    /// </summary>
    public abstract class URLConnection : java.lang.Object
    {
        protected URL url;

        protected URLConnection(URL url) { this.url = url; }

        public URL getURL() => url;

        public abstract void connect();
    }
}
