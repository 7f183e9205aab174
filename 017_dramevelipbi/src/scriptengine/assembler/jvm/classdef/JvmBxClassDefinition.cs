/*
 * Builds a JVM class file in memory. The constructor creates one constant pool and hands it to the
 * method container. The name, interface, superclass and default-constructor helpers all add
 * entries to that pool and keep the indices it returns. getBytecode then writes the parts in
 * class-file order: magic, version, constant pool, access flags, this and super class indices,
 * interfaces, fields, methods and attributes.
 */
using dramevel.ip.bi.scriptengine.assembler.jvm.attribute;
using dramevel.ip.bi.scriptengine.assembler.jvm.constantpool;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.classdef
{
	public class JvmBxClassDefinition : JvmBxRaw
	{
		private JvmBxConstantPool m_constantContainer;
		
		private JvmBxInterfaceRefs m_interfaceRefs;
		
		private JvmBxFieldContainer m_fieldContainer;
		
		private JvmBxMethodContainer m_methodContainer;
		
		private JvmBxAttributeContainer m_attributeContainer;
		
		private int m_accessFlags;
		
		private int m_thisClassNameIndex;
		
		private int m_superClassNameIndex;
		
		public JvmBxClassDefinition()
		{
			m_constantContainer = new JvmBxConstantPool();
			m_interfaceRefs = new JvmBxInterfaceRefs();
			m_fieldContainer = new JvmBxFieldContainer();
			// The method container shares this pool, so constants added for methods and for the
			// class itself are numbered in one table.
			m_methodContainer = new JvmBxMethodContainer(m_constantContainer);
			m_attributeContainer = new JvmBxAttributeContainer();
		}
		
		public virtual JvmBxConstantPool getConstantContainer()
		{
			return m_constantContainer;
		}
		
		public virtual void  setAccessFlags(int accessFlags)
		{
			m_accessFlags = accessFlags;
		}
		
		public virtual void  setName(string name)
		{
			// Adds the UTF-8 name first, then a class entry that points at that name's index; the
			// class entry's index becomes this class's name index.
			int utf8TableIndex = m_constantContainer.add(10, new JvmBxConstantUtf8(name));
			int classTableIndex = m_constantContainer.add(11, new JvmBxConstantClass(utf8TableIndex));
			setNameIndex(classTableIndex);
		}
		
		public virtual void  addInterface(string interfaceName)
		{
			int interfaceRef = m_constantContainer.addClassConstantRef(interfaceName);
			m_interfaceRefs.addInterfaceRef(interfaceRef);
		}
		
		public virtual void  setSuperClassName(string name)
		{
			// Unlike addInterface, this passes an extra leading argument to addClassConstantRef;
			// the returned index becomes the super class index.
			int superClassIndex = m_constantContainer.addClassConstantRef(9, name);
			setSuperClassNameIndex(superClassIndex);
		}
		
		public override byte[] getBytecode()
		{
			byte[] bytecode = base.getBytecode();
			// Builds only when the inherited getBytecode returns null, then passes the result to
			// setBytecode, so all setup should come before the first call.
			if (bytecode == null)
			{
				JvmBxContainer container = new JvmBxContainer();
				container.add(new JvmBxMagic());
				container.add(new JvmBxMinorMajorVersion());
				container.add(m_constantContainer);
				// Access flags and both class indices go in as 2-byte values between the constant
				// pool and the interface list, as the class-file layout requires.
				container.addU2(m_accessFlags);
				container.addU2(m_thisClassNameIndex);
				container.addU2(m_superClassNameIndex);
				container.add(m_interfaceRefs);
				container.add(m_fieldContainer);
				container.add(m_methodContainer);
				container.add(m_attributeContainer);
				bytecode = container.getBytecode();
				setBytecode(bytecode);
			}
			return bytecode;
		}
		
		public virtual void  setNameIndex(int nameIndex)
		{
			m_thisClassNameIndex = nameIndex;
		}
		
		public virtual void  setSuperClassNameIndex(int nameIndex)
		{
			m_superClassNameIndex = nameIndex;
		}
		
		public virtual JvmBxInterfaceRefs getInterfaceRefs()
		{
			return m_interfaceRefs;
		}
		
		public virtual JvmBxFieldContainer getFieldContainer()
		{
			return m_fieldContainer;
		}
		
		public virtual JvmBxMethodContainer getMethodContainer()
		{
			return m_methodContainer;
		}
		
		public virtual void  addDefaultConstructor()
		{
			// Indices come from resolveRefRef with fixed arguments; the one held in objectClass is
			// paired with initRef to form the method reference that invokespecial calls.
			int objectClass = m_constantContainer.resolveRefRef(9);
			int codeName = m_constantContainer.resolveRefRef(10);
			int thisName = m_constantContainer.resolveRefRef(4);
			int initName = m_constantContainer.resolveRefRef(6);
			int initSig = m_constantContainer.resolveRefRef(7);
			int initRef = m_constantContainer.resolveRefRef(8);
			int defaultConstructorRef = m_constantContainer.add(new JvmBxConstantMethodRef(objectClass, initRef));
			JvmBxMethod method = m_methodContainer.addNew();
			method.setAccessFlags(1);
			method.setNameIndex(initName);
			method.setDescriptorIndex(initSig);
			JvmBxAttributeContainer methodAttributeContainer = method.getAttributeContainer();
			JvmBxAttributeCode codeAttribute = new JvmBxAttributeCode(m_constantContainer);
			methodAttributeContainer.add(codeAttribute);
			// One stack slot holds the reference pushed by aload_0 and one local slot holds this,
			// which is all the aload_0, invokespecial, return body needs.
			codeAttribute.setMaxStack(1);
			codeAttribute.setMaxLocals(1);
			codeAttribute.addOpcode(dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes.JvmBxOpcode_aload_0.SINGLETON);
			codeAttribute.addOpcode(new dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes.JvmBxOpcode_invokespecial(defaultConstructorRef));
			codeAttribute.addOpcode(dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes.JvmBxOpcode_return.SINGLETON);
			JvmBxAttributeLineNumberTable lineTable = new JvmBxAttributeLineNumberTable(m_constantContainer);
			codeAttribute.getAttributeContainer().add(lineTable);
			lineTable.addLine(0, 3);
			JvmBxAttributeLocaleVariableTable lvt = new JvmBxAttributeLocaleVariableTable(m_constantContainer);
			codeAttribute.getAttributeContainer().add(lvt);
			lvt.setStartPc(0);
			// Length 5 spans the whole body: aload_0 is 1 byte, invokespecial with its 2-byte
			// index is 3, and return is 1; slot 0 is where aload_0 reads this.
			lvt.setLength(5);
			lvt.setNameIndex(thisName);
			lvt.setDescriptorIndex(codeName);
			lvt.setIndex(0);
		}
		
		public virtual JvmBxAttributeContainer getAttributeContainer()
		{
			return m_attributeContainer;
		}
	}
}
