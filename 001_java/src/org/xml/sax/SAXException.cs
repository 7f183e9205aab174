/*
 * The checked exception that XML parsing raises, with or without a message.
 */
namespace org.xml.sax
{
    public class SAXException : java.lang.Exception
    {
        public SAXException() { }

        public SAXException(string message) : base(message) { }
    }
}
