/*
 * Collects JVM method definitions that share one constant pool and turns them into a single
 * bytecode block. The block starts with a two-byte method count. It is built on the first
 * getBytecode call and stored through the base class, and later calls return that stored array.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.scriptengine.assembler.jvm.constantpool;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;
using java;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.classdef
{
    public class JvmBxMethodContainer : JvmBxConstantPoolRef
    {
        [LineNumberTable(new byte[] { 159, 171, 108 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void add(JvmBxMethod method)
        {
            m_container.add(method);
        }

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private JvmBxContainer m_container;

        [LineNumberTable(new byte[] { 159, 163, 233, 57, 235, 72 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JvmBxMethodContainer(JvmBxConstantPool constantPool) : base(constantPool)
        {
            m_container = new JvmBxContainer();
        }

        [LineNumberTable(new byte[] { 159, 179, 108, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual JvmBxMethod addNew()
        {
            // New methods receive the container's constant pool, so their entries land in the same
            // pool.
            JvmBxMethod jvmBxMethod = new JvmBxMethod(getConstantContainer());
            add(jvmBxMethod);
            return jvmBxMethod;
        }

        [LineNumberTable(new byte[] { 159, 186, 135, 102, 108, 146, 108, 167 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override byte[] getBytecode()
        {
            // A non-null value is the array already built, so the count prefix is inserted only
            // once.
            byte[] array = base.getBytecode();
            if (array == null)
            {
                // The count is taken before the prefix is inserted, so it covers only methods. For
                // example, three methods give U2(3) followed by those three.
                int containerSize = m_container.getContainerSize();
                m_container.insert(0, new JvmBxU2(containerSize));
                array = m_container.getBytecode();
                // Methods added after this point are not reflected in the stored bytes.
                setBytecode(array);
            }
            return array;
        }
    }
}
