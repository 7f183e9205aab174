/*
 * Builds the bytes of JVM class-file attributes: a two-byte name index, a four-byte content
 * length, then the content. JvmBxAttribute takes its content as a raw byte array, while
 * JvmBxAttributeCode composes a Code attribute body from stack and local limits, collected
 * opcodes, an exception table and nested attributes. getBytecode wraps the header around whatever
 * getContent returns and stores the result through setBytecode.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes;
using dramevel.ip.bi.scriptengine.assembler.jvm.classdef;
using dramevel.ip.bi.scriptengine.assembler.jvm.constantpool;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;
namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute
{

	public class JvmBxAttribute : JvmBxConstantPoolRef, IJvmBxAttribute, IJvmBxConstant
	{
		[MethodImpl(MethodImplOptions.NoInlining)]public JvmBxAttribute(int nameIndex, JvmBxConstantPool constantContainer) : base(constantContainer)
		{
			m_attributeNameIndex = nameIndex;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual byte[] getContent()
		{
			// Hands out a clone, so a caller that edits the returned array cannot change the
			// stored content.
			return (byte[])(object)java.lang.Object.instancehelper_clone((object)m_content);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public JvmBxAttribute(int nameIndex, byte[] content) : this(nameIndex, (JvmBxConstantPool)null)
		{
			m_content = content;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public JvmBxAttribute(int nameIndex) : this(nameIndex, (JvmBxConstantPool)null)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]public override byte[] getBytecode()
		{
			byte[] bytes = base.getBytecode();
			// A non-null result from the base is taken as already built, so the header and content
			// are only assembled when nothing is stored yet.
			if (bytes == null)
			{
				JvmBxContainer container = new JvmBxContainer();
				container.addU2(m_attributeNameIndex);
				byte[] content = getContent();
				// The length written covers the content alone; a 10-byte content yields 2 + 4 + 10
				// = 16 bytes in all.
				container.addU4(content.Length);
				container.add(content);
				bytes = container.getBytecode();
				this.setBytecode(bytes);
			}
			return bytes;
		}
		
		public virtual void setAttributeNameIndex(int index)
		{
			m_attributeNameIndex = index;
		}
		public virtual void setContent(byte[] content)
		{
			m_content = content;
		}

		byte[] m_content = null;
		int m_attributeNameIndex;
	}
	public class JvmBxAttributeCode : JvmBxAttribute
	{
		[MethodImpl(MethodImplOptions.NoInlining)]public JvmBxAttributeCode(JvmBxConstantPool constantContainer) : base(constantContainer.resolveRefRef(1), constantContainer)
		{
			m_opcodes = new JvmBxContainer();
			m_exceptionTable = new JvmBxExceptionTable();
			m_attributeContainer = new JvmBxAttributeContainer();
		}
		public virtual void setMaxStack(int maxStack)
		{
			m_maxStack = maxStack;
		}
		public virtual void setMaxLocals(int maxLocals)
		{
			m_maxLocals = maxLocals;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual void addOpcode(IJvmBxOpcode opcode)
		{
			m_opcodes.add((IJvmBytecodeFragment)opcode);
		}
		public virtual JvmBxExceptionTable getExceptionTable()
		{
			return m_exceptionTable;
		}
		public virtual JvmBxAttributeContainer getAttributeContainer()
		{
			return m_attributeContainer;
		}
		/// <summary>
		/// Recomputed on each call: max stack and max locals as two bytes each, then the opcode
		/// bytes after their four-byte length, then the exception table and nested attributes. With
		/// 5 opcode bytes, the fixed part is 2 + 2 + 4 + 5 = 13 bytes. Limits and opcodes must be
		/// in place before getBytecode first stores its result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public override byte[] getContent()
		{
			JvmBxContainer content = new JvmBxContainer();
			content.addU2(m_maxStack);
			content.addU2(m_maxLocals);
			byte[] code = m_opcodes.getBytecode();
			content.addU4(code.Length);
			content.add(code);
			content.add((IJvmBytecodeFragment)m_exceptionTable);
			content.add((IJvmBytecodeFragment)m_attributeContainer);
			return content.getBytecode();
		}

		int m_maxStack;
		int m_maxLocals;
		readonly JvmBxContainer m_opcodes;
		readonly JvmBxExceptionTable m_exceptionTable;
		readonly JvmBxAttributeContainer m_attributeContainer;
	}
	
}
