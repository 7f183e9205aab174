/*
 * Creates random strings of ASCII digits and letters from one shared generator seeded with the
 * time in milliseconds when the class is initialized; create() asks for 16 characters.
 */
namespace dramevel.ip.bi.util {
    using System;

    using java;

    using dramevel.ip.bi.util.builder.bi;

    using ikvm.runtime;

    public class RandomId : java.lang.Object {
        /// <summary>
        /// Shared by every call; java.util.Random gives the same sequence for the same seed.
        /// </summary>
        private static java.util.Random m_pRandomGenerator;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized() {
        }
        /// <summary>
        /// Each character draws pick in 0–61 uniformly: 0–9 map to '0'+pick, 10–35 to
        /// 'a'+(pick−10), and 36–61 to 'A'+(pick−36). So pick 40 gives 65+4, 'E', and pick 12 gives
        /// 'c'. A length of 0 or less skips the loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 175, 241, 69, 103, 141, 104, 99, 104, 109, 99, 104, 101, 99, 165, 232, 50, 232, 81 })]
        public static string create(int length) {
            BiStringBuilder biStringBuilder = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(RandomId).TypeHandle), length);
            for (int i = 0; i < length; i++) {
                int pick = m_pRandomGenerator.nextInt(62);
                int charCode;
                if (pick > 35) {
                    charCode = 65;
                    charCode = (ushort)(charCode + (pick - 36));
                }
                else if (pick > 9) {
                    charCode = 97;
                    charCode = (ushort)(charCode + (pick - 10));
                }
                else {
                    charCode = 48;
                    charCode = (ushort)(charCode + pick);
                }
                biStringBuilder.append(unchecked((char)charCode));
            }
            return biStringBuilder.resolveAndRelease();
        }
        /// <summary>
        /// Two initializations in the same millisecond get the same seed and so produce the same
        /// ids.
        /// </summary>
        [IKVM.Attributes.LineNumberTableAttribute(17)]
        static RandomId() {
            m_pRandomGenerator = new java.util.Random(java.lang.System2.currentTimeMillis());
        }
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 164, 134 })]
        private RandomId() {
        }
        /// <summary>
        /// Delegates with a fixed length of 16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(64)]
        public static string create() {
            return create(16);
        }
    }

}
