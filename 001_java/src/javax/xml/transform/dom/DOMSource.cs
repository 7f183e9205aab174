namespace javax.xml.transform.dom
{
    /// <summary>
    /// A DOM node as the source of a transformation.
    /// </summary>
    public class DOMSource : java.lang.Object, Source
    {
        private readonly org.w3c.dom.Node node;
        private string systemId;

        public DOMSource(org.w3c.dom.Node n) { node = n; }

        public org.w3c.dom.Node getNode() => node;

        public void setSystemId(string systemId) => this.systemId = systemId;

        public string getSystemId() => systemId;
    }
}
