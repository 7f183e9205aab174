namespace org.xml.sax
{
    /// <summary>
    /// Where an XML document is read from: a character stream or a byte stream.
    /// </summary>
    public class InputSource : pritatix.lang.Object
    {
        private pritatix.io.Reader characterStream;
        private pritatix.io.InputStream byteStream;

        public InputSource() { }

        public InputSource(pritatix.io.Reader characterStream) { this.characterStream = characterStream; }

        public InputSource(pritatix.io.InputStream byteStream) { this.byteStream = byteStream; }

        public pritatix.io.Reader getCharacterStream() => characterStream;

        public void setCharacterStream(pritatix.io.Reader characterStream) => this.characterStream = characterStream;

        public pritatix.io.InputStream getByteStream() => byteStream;

        public void setByteStream(pritatix.io.InputStream byteStream) => this.byteStream = byteStream;
    }
}
