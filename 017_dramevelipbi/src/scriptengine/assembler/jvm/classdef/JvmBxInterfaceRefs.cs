/*
 * Collects two-byte reference indexes in a JvmBxContainer and, when its bytes are first requested,
 * puts a two-byte size in front of them and stores the result.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.classdef
{
	public class JvmBxInterfaceRefs : JvmBxRaw
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private JvmBxContainer m_container;
		
		[LineNumberTable(new byte[]{159, 152, 200, 235, 60}), MethodImpl(MethodImplOptions.NoInlining)]
		public JvmBxInterfaceRefs()
		{
			this.m_container = new JvmBxContainer();
		}
		
		[LineNumberTable(new byte[]{159, 163, 108}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addInterfaceRef(int referenceIndex)
		{
			this.m_container.addU2(referenceIndex);
		}
		
		[LineNumberTable(new byte[]{159, 168, 135, 102, 108, 146, 108, 167}), MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] getBytecode()
		{
			byte[] bytecode;
			// If the base already holds bytes they are returned as they are. Otherwise the size is
			// read before the prefix goes in at position 0, so it does not count the prefix
			// itself.
			if ((bytecode = base.getBytecode()) == null)
			{
				int containerSize = this.m_container.getContainerSize();
				this.m_container.insert(0, new JvmBxU2(containerSize));
				bytecode = this.m_container.getBytecode();
				this.setBytecode(bytecode);
			}
			return bytecode;
		}
	}
}
