/*
 * Reads objects back by running the binary formatter from ObjectOutputStream's FieldSurrogate over
 * the wrapped stream, adapted into a CLR stream. Single-byte reads and close pass straight
 * through.
 */
namespace java.io
{
    /// <summary>
    /// Reads objects written by ObjectOutputStream.
    /// </summary>
    public class ObjectInputStream : InputStream
    {
        private readonly InputStream @in;

        public ObjectInputStream(InputStream @in) { this.@in = @in; }

        public virtual object readObject() => ObjectOutputStream.FieldSurrogate.CreateFormatter().Deserialize(new InputStreamReader.InputStreamAdapter(@in));

        public override int read() => @in.read();

        public override void close() => @in.close();
    }
}
