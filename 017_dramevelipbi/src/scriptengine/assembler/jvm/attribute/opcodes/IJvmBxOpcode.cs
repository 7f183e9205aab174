/*
 * A bytecode fragment that also reports the int opcode it holds.
 */
using IKVM.Attributes;

using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.assembler.jvm.fragments.IJvmBytecodeFragment" })]
	public interface IJvmBxOpcode : IJvmBytecodeFragment
	{

		int getOpcode();
	}
}
