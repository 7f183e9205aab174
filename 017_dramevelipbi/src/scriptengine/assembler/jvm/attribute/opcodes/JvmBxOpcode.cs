/*
 * Builds the bytecode of an opcode fragment on demand: a subclass supplies only getOpcode.
 */
namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes
{
    using java.lang;
    using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

    public abstract class JvmBxOpcode : JvmBxRaw, IJvmBxOpcode, IJvmBytecodeFragment
    {
        public abstract int getOpcode();

        public JvmBxOpcode()
        {
        }

        public override byte[] getBytecode()
        {
            byte[] bytecode = base.getBytecode();
            if (bytecode == null)
            {
                // On the first request a one-byte array is built from the opcode and stored, so
                // later calls return the same array.
                bytecode = new byte[] { (byte) this.getOpcode() };
                this.setBytecode(bytecode);
            }
            return bytecode;
        }
    }
}
