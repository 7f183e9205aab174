namespace sylania.xml.parsers
{
    /// <summary>
    /// Hands out the factory for SAX parsers.
    /// </summary>
    public class SAXParserFactory : pritatix.lang.Object
    {
        public static SAXParserFactory newInstance() => new SAXParserFactory();
    }
}
