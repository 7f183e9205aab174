/*
 * Reads bytes from a CLR stream, either opened read-only from a path or taken from a
 * FileDescriptor, and maps the CLR conventions onto the Java ones. A read of zero bytes means end
 * of stream and becomes -1.
 */
namespace java.io
{
    /// <summary>
    /// Reads the bytes of a file.
    /// </summary>
    public class FileInputStream : InputStream
    {
        private readonly System.IO.Stream stream;

        public FileInputStream(FileDescriptor fdObj) { stream = fdObj.stream; }

        public FileInputStream(string name)
        {
            try
            {
                stream = System.IO.File.OpenRead(name);
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                // Open failures from I/O or access rights are reported as FileNotFoundException
                // with the name.
                throw new FileNotFoundException(name);
            }
        }

        public FileInputStream(File file) : this(file.getPath()) { }

        public override int read() => stream.ReadByte();

        public override int read(byte[] b, int off, int len)
        {
            if (len == 0) return 0;
            int n = stream.Read(b, off, len);
            return n == 0 ? -1 : n;
        }

        public override void close() => stream.Dispose();
    }
}
