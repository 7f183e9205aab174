namespace javax.xml.transform
{
    /// <summary>
    /// Makes transformers.
    /// </summary>
    public class TransformerFactory : java.lang.Object
    {
        private URIResolver resolver;

        public static TransformerFactory newInstance() => new TransformerFactory();

        public Transformer newTransformer() => new Transformer();

        // Transformers never fetch external resources, so every secure feature already holds.
        public void setFeature(string name, bool value) { }

        public void setURIResolver(URIResolver resolver) => this.resolver = resolver;
    }

    public class TransformerConfigurationException : TransformerException
    {
        public TransformerConfigurationException(string message) : base(message) { }
    }
}
