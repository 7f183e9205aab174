/*
 * Produces a two-byte instruction made of the opcode byte from the subclass's getOpcode followed
 * by a single parameter byte. The encoding is built on the first getBytecode call and stored
 * through setBytecode, so later calls return the stored array.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes.IJvmBxOpcode"
	})]
	public abstract class JvmBxOpcodeU1Parameter : global::dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxRaw, dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes.IJvmBxOpcode, dramevel.ip.bi.scriptengine.assembler.jvm.fragments.IJvmBytecodeFragment
	{
		private int m_parameter;

		[HideFromReflection]
		public abstract int getOpcode();

		[LineNumberTable(new byte[]
		{
			159, 157, 104, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal JvmBxOpcodeU1Parameter(int parameter)
		{
			m_parameter = parameter;
		}

		// Changing the parameter after getBytecode has run leaves the stored bytes as they were,
		// because getBytecode rebuilds only when the base returns null.
		protected internal virtual void setParameter(int parameter)
		{
			m_parameter = parameter;
		}

		[LineNumberTable(new byte[]
		{
			159, 172, 135, 102,
			102, 108, 140, 103,
			167
		})]
		public override byte[] getBytecode()
		{
			byte[] array = base.getBytecode();
			// A null array means nothing has been stored yet; with opcode 16 and parameter 5 the
			// result would be the two bytes 16, 5.
			if (array == null)
			{
				JvmBxContainer jvmBxContainer = new JvmBxContainer();
				jvmBxContainer.addU1(getOpcode());
				jvmBxContainer.addU1(m_parameter);
				array = jvmBxContainer.getBytecode();
				setBytecode(array);
			}
			return array;
		}
	}
}
