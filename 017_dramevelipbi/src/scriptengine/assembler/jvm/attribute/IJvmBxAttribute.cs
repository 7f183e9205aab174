namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute
{
	/// <summary>
	/// An attribute of a class, field or method.
	/// </summary>
	public interface IJvmBxAttribute : dramevel.ip.bi.scriptengine.assembler.jvm.fragments.IJvmBytecodeFragment
	{
	}
}
