namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes
{
	using IKVM.Attributes;

	[Implements(new string[]{"dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes.IJvmBxOpcode"})]
	public class JvmBxOpcode_ldc : JvmBxOpcodeU1Parameter, IJvmBxOpcode
	{
		/// <summary>
		/// Creates a new opcode instance. </summary>
		/// <param name="index"> the value to provide in the assembled javabyte code. </param>
		public JvmBxOpcode_ldc(int index) : base(index)
		{
		}

		// Returns 18, the JVM instruction number for ldc, which takes a one-byte constant pool
		// index.
		public override int getOpcode() => 18;
	}
}
