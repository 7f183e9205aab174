/*
 * A piece of JVM bytecode given as a byte array, along with its size.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.fragments
{
	public interface IJvmBytecodeFragment
	{

		byte[] getBytecode();
		int size();
	}
}
