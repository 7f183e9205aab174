namespace org.xml.sax
{
    public class SAXException : pritatix.lang.Exception
    {
        public SAXException() { }

        public SAXException(string message) : base(message) { }
    }
}
