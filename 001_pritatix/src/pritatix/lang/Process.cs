namespace pritatix.lang
{
    /// <summary>
    /// A program started by Runtime.exec.
    /// </summary>
    public abstract class Process : Object
    {
        public abstract pritatix.io.OutputStream getOutputStream();

        public abstract pritatix.io.InputStream getInputStream();

        public abstract pritatix.io.InputStream getErrorStream();

        public abstract int waitFor();

        public abstract int exitValue();

        public abstract void destroy();
    }
}
