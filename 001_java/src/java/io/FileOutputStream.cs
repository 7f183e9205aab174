/*
 * Writes bytes to a CLR stream, either a FileDescriptor's or one opened for writing from a path,
 * passing each call straight through to it.
 */
namespace java.io
{
    /// <summary>
    /// Writes bytes to a file.
    /// </summary>
    public class FileOutputStream : OutputStream
    {
        private readonly System.IO.Stream stream;

        public FileOutputStream(FileDescriptor fdObj) { stream = fdObj.stream; }

        public FileOutputStream(string name) : this(name, false) { }

        public FileOutputStream(string name, bool append)
        {
            try
            {
                // Append opens an existing file and writes after its end, creating the file when
                // it is missing; Create truncates an existing file to zero length first.
                stream = new System.IO.FileStream(name, append ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write);
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                // Open failures from I/O or access rights are reported as FileNotFoundException
                // with the name.
                throw new FileNotFoundException(name);
            }
        }

        public FileOutputStream(File file) : this(file.getPath(), false) { }

        /// <summary>
        /// The byte cast keeps only the low eight bits of b.
        /// </summary>
        public override void write(int b) => stream.WriteByte((byte)b);

        public override void write(byte[] b, int off, int len) => stream.Write(b, off, len);

        public override void flush() => stream.Flush();

        public override void close() => stream.Dispose();
    }
}
