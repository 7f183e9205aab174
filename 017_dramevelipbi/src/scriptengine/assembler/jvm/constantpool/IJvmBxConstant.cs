namespace dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
{
	/// <summary>
	/// An entry of the constant pool.
	/// </summary>
	public interface IJvmBxConstant : dramevel.ip.bi.scriptengine.assembler.jvm.fragments.IJvmBytecodeFragment
	{
	}
}
