namespace pritatix.io
{
    /// <summary>
    /// Writes objects for ObjectInputStream to read back.
    /// </summary>
    public class ObjectOutputStream : OutputStream
    {
        private readonly OutputStream @out;

        public ObjectOutputStream(OutputStream @out) { this.@out = @out; }

        public override void write(int b) => @out.write(b);

        public override void flush() => @out.flush();

        public override void close() => @out.close();
    }
}
