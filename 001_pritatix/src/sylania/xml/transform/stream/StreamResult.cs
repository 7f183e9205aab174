namespace sylania.xml.transform.stream
{
    /// <summary>
    /// A byte or character stream as the target of a transformation.
    /// </summary>
    public class StreamResult : pritatix.lang.Object, Result
    {
        private readonly pritatix.io.OutputStream outputStream;
        private readonly pritatix.io.Writer writer;
        private string systemId;

        public StreamResult(pritatix.io.OutputStream outputStream) { this.outputStream = outputStream; }

        public StreamResult(pritatix.io.Writer writer) { this.writer = writer; }

        public pritatix.io.OutputStream getOutputStream() => outputStream;

        public pritatix.io.Writer getWriter() => writer;

        public void setSystemId(string systemId) => this.systemId = systemId;

        public string getSystemId() => systemId;
    }
}
