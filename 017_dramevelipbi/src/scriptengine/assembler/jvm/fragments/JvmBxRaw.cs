namespace dramevel.ip.bi.scriptengine.assembler.jvm.fragments
{
	/// <summary>
	/// A fragment of bytecode held as a byte array. Subclasses build their bytes on the first
	/// getBytecode call and store them with setBytecode; until then getBytecode returns null.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.scriptengine.assembler.jvm.fragments.IJvmBytecodeFragment" })]
	public class JvmBxRaw : java.lang.Object, IJvmBytecodeFragment
	{
		private byte[] m_bytecode;

		public JvmBxRaw()
		{
		}

		public JvmBxRaw(byte[] bytecode)
		{
			m_bytecode = bytecode;
		}

		public virtual byte[] getBytecode()
		{
			return m_bytecode;
		}

		protected internal virtual void setBytecode(byte[] bytecode)
		{
			m_bytecode = bytecode;
		}

		public virtual int size()
		{
			return getBytecode().Length;
		}
	}
}
