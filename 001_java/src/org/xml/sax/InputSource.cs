namespace org.xml.sax
{
    /// <summary>
    /// Where an XML document is read from: a character stream or a byte stream.
    /// </summary>
    public class InputSource : java.lang.Object
    {
        private java.io.Reader characterStream;
        private java.io.InputStream byteStream;

        public InputSource() { }

        public InputSource(java.io.Reader characterStream) { this.characterStream = characterStream; }

        public InputSource(java.io.InputStream byteStream) { this.byteStream = byteStream; }

        public java.io.Reader getCharacterStream() => characterStream;

        public void setCharacterStream(java.io.Reader characterStream) => this.characterStream = characterStream;

        public java.io.InputStream getByteStream() => byteStream;

        public void setByteStream(java.io.InputStream byteStream) => this.byteStream = byteStream;
    }
}
