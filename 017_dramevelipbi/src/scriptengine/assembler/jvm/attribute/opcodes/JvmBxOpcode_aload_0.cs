/*
 * Opcode class with one shared instance, created in the static constructor and exposed through
 * SINGLETON; getOpcode returns a fixed code.
 */
namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes {
    
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes.IJvmBxOpcode"})]
    public class JvmBxOpcode_aload_0 : JvmBxOpcode, IJvmBxOpcode, dramevel.ip.bi.scriptengine.assembler.jvm.fragments.IJvmBytecodeFragment {
        
        // Set once by the static constructor and returned by SINGLETON.
        internal static JvmBxOpcode_aload_0 instance;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void ensureClassInitialized() {
        }
        
        public static JvmBxOpcode_aload_0 SINGLETON {
            [IKVM.Attributes.HideFromJavaAttribute()]
            get {
                return instance;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(9)]
        public JvmBxOpcode_aload_0() {
        }
        
        [IKVM.Attributes.LineNumberTableAttribute(13)]
        static JvmBxOpcode_aload_0() {
            instance = new JvmBxOpcode_aload_0();
        }
        
        public override int getOpcode() {
            // The same constant for every instance, so each instance reports the same code as the
            // singleton.
            return 0x2a;
        }
    }
}
