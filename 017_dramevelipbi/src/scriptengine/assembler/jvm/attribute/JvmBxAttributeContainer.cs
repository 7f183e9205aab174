/*
 * Collects attribute fragments for JVM bytecode output and serializes them with a JvmBxU2 fragment
 * holding the container size in front. It extends JvmBxRaw. getBytecode first asks the base for
 * stored bytes; only when there are none does it prepend the size, build the bytes from the inner
 * container and store them with setBytecode for later calls.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute 
{
	public class JvmBxAttributeContainer : dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxRaw
	{
		[LineNumberTable(new byte[] { 159, 152, 200, 235, 60 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JvmBxAttributeContainer()
		{
			m_container = new global::dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxContainer();
		}

		/// <summary>
		/// Attributes added after the first getBytecode call do not change its result, because the
		/// stored bytes are returned from then on.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void @add(global::dramevel.ip.bi.scriptengine.assembler.jvm.attribute.IJvmBxAttribute attribute)
		{
			((global::dramevel.ip.bi.scriptengine.assembler.jvm.attribute.JvmBxAttributeContainer)this).m_container.@add((global::dramevel.ip.bi.scriptengine.assembler.jvm.fragments.IJvmBytecodeFragment)(global::dramevel.ip.bi.scriptengine.assembler.jvm.fragments.IJvmBytecodeFragment)attribute);
		}

		[LineNumberTable(new byte[] { 159, 168, 135, 102, 108, 146, 108, 167 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] getBytecode()
		{
			byte[] bytecode = base.getBytecode();
			if (bytecode == null)
			{
				// The size is read before the insert, so the JvmBxU2 fragment placed at index 0 is
				// not counted in it.
				int containerSize = ((dramevel.ip.bi.scriptengine.assembler.jvm.attribute.JvmBxAttributeContainer)this).m_container.getContainerSize();
				((dramevel.ip.bi.scriptengine.assembler.jvm.attribute.JvmBxAttributeContainer)this).m_container.insert(0, new global::dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxU2(containerSize));
				bytecode = ((dramevel.ip.bi.scriptengine.assembler.jvm.attribute.JvmBxAttributeContainer)this).m_container.getBytecode();
				// Storing the bytes makes the insert at index 0 happen only once; without this,
				// every call would prepend another size fragment.
				setBytecode(bytecode);
			}
			return bytecode;
		}

		/// <summary>
		/// Inner container holding the attributes, and after the first getBytecode call also the
		/// leading size fragment.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxContainer m_container;
	}
}
