namespace javax.xml.parsers
{
    /// <summary>
    /// Hands out the factory for SAX parsers.
    /// </summary>
    public class SAXParserFactory : java.lang.Object
    {
        public static SAXParserFactory newInstance() => new SAXParserFactory();
    }
}
