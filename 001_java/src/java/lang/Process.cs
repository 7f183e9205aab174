/*
 * Abstract handle on a started program: its three standard streams, waiting for or reading its
 * exit code, and stopping it.
 */
namespace java.lang
{
    /// <summary>
    /// A program started by Runtime.exec.
    /// </summary>
    public abstract class Process : Object
    {
        public abstract java.io.OutputStream getOutputStream();

        public abstract java.io.InputStream getInputStream();

        public abstract java.io.InputStream getErrorStream();

        public abstract int waitFor();

        public abstract int exitValue();

        public abstract void destroy();
    }
}
