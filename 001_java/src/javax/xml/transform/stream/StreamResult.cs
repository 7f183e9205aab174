/*
 * Holds the byte or character stream that a transformation writes to, plus an optional system id.
 * Each constructor sets one of the two streams and leaves the other null; the transformer checks
 * for the writer first.
 */
namespace javax.xml.transform.stream
{
    /// <summary>
    /// A byte or character stream as the target of a transformation.
    /// </summary>
    public class StreamResult : java.lang.Object, Result
    {
        private readonly java.io.OutputStream outputStream;
        private readonly java.io.Writer writer;
        private string systemId;

        public StreamResult(java.io.OutputStream outputStream) { this.outputStream = outputStream; }

        public StreamResult(java.io.Writer writer) { this.writer = writer; }

        public java.io.OutputStream getOutputStream() => outputStream;

        public java.io.Writer getWriter() => writer;

        public void setSystemId(string systemId) => this.systemId = systemId;

        public string getSystemId() => systemId;
    }
}
