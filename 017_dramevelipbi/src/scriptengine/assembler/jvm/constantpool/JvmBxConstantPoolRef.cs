namespace dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
{
	/// <summary>
	/// A bytecode fragment whose entries refer to the constant pool of its class.
	/// </summary>
	public class JvmBxConstantPoolRef : dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxRaw
	{
		private readonly JvmBxConstantPool m_constantContainer;

		public JvmBxConstantPoolRef(JvmBxConstantPool constantContainer)
		{
			m_constantContainer = constantContainer;
		}

		public virtual JvmBxConstantPool getConstantContainer()
		{
			return m_constantContainer;
		}
	}
}
