/*
 * Encodes a JVM class-file constant-pool method reference entry into the container's bytes.
 */
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
{
    [Implements(new string[] { "dramevel.ip.bi.scriptengine.assembler.jvm.constantpool.IJvmBxConstant" })]
    public class JvmBxConstantMethodRef : JvmBxContainer, IJvmBxConstant, IJvmBytecodeFragment
    {
        [LineNumberTable(new byte[] { 
            0x9f, 0x9d, 0x68, 0x68, 0x67, 0x67
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public JvmBxConstantMethodRef(int classIndex, int nameAndTypeIndex)
        {
            // The class-file format fixes this layout: tag 10 marks a method reference, then the
            // class index, then the name-and-type index, each pointing at another entry of the
            // same pool.
            this.addU1(0x0a);
            this.addU2(classIndex);
            this.addU2(nameAndTypeIndex);
        }
    }
}
