/*
 * Represents one invokevirtual instruction fragment whose parameter is a method index. The
 * constructor and setMethodIndex both hand the index to the base class, through its constructor
 * and setParameter. getOpcode returns the fixed value 182 for every instance.
 */
namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes
{
	[IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes.IJvmBxOpcode"})]
	public class JvmBxOpcode_invokevirtual : dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes.JvmBxOpcodeU2Parameter, dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes.IJvmBxOpcode, dramevel.ip.bi.scriptengine.assembler.jvm.fragments.IJvmBytecodeFragment
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 163, 103})]
		public JvmBxOpcode_invokevirtual(int method) : base(method)
		{
		}

		public override int getOpcode()
		{
			return 182;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 177, 103})]
		public virtual void setMethodIndex(int index)
		{
			// Only forwards to setParameter; the index is not checked here.
			setParameter(index);
		}
	}
}
