namespace dramevel.ip.bi.bicsmodules.export.impl
{
	/// <summary>
	/// Writer of the export files: hands every write, flush and close on to the wrapped writer.
	/// </summary>
	internal sealed class SafeWriter : global::java.io.OutputStreamWriter
	{
		private readonly global::java.io.OutputStreamWriter output;

		internal SafeWriter(global::java.io.OutputStreamWriter output) : base((global::java.io.OutputStream)null)
		{
			this.output = output;
		}

		public override void write(char[] cbuf, int off, int len)
		{
			output.write(cbuf, off, len);
		}

		public override void write(int c)
		{
			output.write(c);
		}

		public override void write(string str, int off, int len)
		{
			output.write(str, off, len);
		}

		public override string getEncoding()
		{
			return output.getEncoding();
		}

		public override void flush()
		{
			output.flush();
		}

		public override void close()
		{
			output.close();
		}
	}
}
