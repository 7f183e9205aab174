/*
 * Defines an opcode fragment with no state whose only content is the fixed value returned by
 * getOpcode. One shared instance is created in the static constructor and exposed through
 * SINGLETON.
 */
namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes
{
    using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

    public class JvmBxOpcode_return : JvmBxOpcode, IJvmBxOpcode, IJvmBytecodeFragment
    {
        internal static JvmBxOpcode_return singleton;

        public JvmBxOpcode_return()
        {
        }

        public static JvmBxOpcode_return SINGLETON
        {
            get
            {
                return singleton;
            }
        }

        static JvmBxOpcode_return()
        {
            singleton = new JvmBxOpcode_return();
        }

        public override int getOpcode()
        {
            // The base class turns this value into the single byte returned by getBytecode.
            return 0xb1;
        }
    }
}
