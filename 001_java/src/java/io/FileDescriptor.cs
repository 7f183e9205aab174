namespace java.io
{
    /// <summary>
    /// The handle of an open file; __in, __out and __err are the standard streams of the process.
    /// </summary>
    public sealed class FileDescriptor : java.lang.Object
    {
        public static readonly FileDescriptor __in = new FileDescriptor(System.Console.OpenStandardInput());
        public static readonly FileDescriptor __out = new FileDescriptor(System.Console.OpenStandardOutput());
        public static readonly FileDescriptor __err = new FileDescriptor(System.Console.OpenStandardError());

        internal readonly System.IO.Stream stream;

        public FileDescriptor() { }

        internal FileDescriptor(System.IO.Stream stream) { this.stream = stream; }

        public bool valid() => stream != null;
    }
}
