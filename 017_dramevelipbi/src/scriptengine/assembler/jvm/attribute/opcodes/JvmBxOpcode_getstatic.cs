/*
 * Models one getstatic instruction for bytecode assembly. The opcode value is fixed, and the
 * single operand, held through the base class, is the constant pool index of the field reference,
 * as in the JVM class file format.
 */
using dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes.IJvmBxOpcode"})]
    public class JvmBxOpcode_getstatic : JvmBxOpcodeU2Parameter, IJvmBxOpcode, dramevel.ip.bi.scriptengine.assembler.jvm.fragments.IJvmBytecodeFragment
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 162, 103})]
        public JvmBxOpcode_getstatic(int index)
            : base(index)
        {
        }

        // 178 (0xB2) is the getstatic opcode in the JVM instruction set, and it is the same for
        // every instance.
        public override int getOpcode()
        {
            return 178;
        }

        // Changes the operand after construction through the base class's setParameter.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 176, 103})]
        public virtual void setFieldIndex(int index)
        {
            this.setParameter(index);
        }
    }
}
