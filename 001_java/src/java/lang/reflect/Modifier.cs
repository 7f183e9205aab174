/*
 * Defines the Java access flag bits, tests single bits of a flag word, and turns a flag word into
 * its keywords. The static constructor registers a ReflectAccess with the reflection factory when
 * the class is first initialized.
 */
namespace java.lang.reflect
{
    /// <summary>
    /// The access flags of classes and members, and their Java keywords.
    /// </summary>
    public class Modifier : Object
    {
        public const int PUBLIC = 0x001, PRIVATE = 0x002, PROTECTED = 0x004, STATIC = 0x008, FINAL = 0x010,
            SYNCHRONIZED = 0x020, VOLATILE = 0x040, TRANSIENT = 0x080, NATIVE = 0x100, INTERFACE = 0x200,
            ABSTRACT = 0x400, STRICT = 0x800;

        /// <summary>
        /// C# replaces a read of a const such as PUBLIC with its value at the use site, so only a
        /// call such as isPublic or ToString runs this registration.
        /// </summary>
        static Modifier()
        {
            sun.reflect.ReflectionFactory.getReflectionFactory().setLangReflectAccess(new ReflectAccess());
        }

        public static bool isPublic(int mod) => (mod & PUBLIC) != 0;
        public static bool isAbstract(int mod) => (mod & ABSTRACT) != 0;

        /// <summary>The keywords of the flags, in Java's order, for example "public static final".</summary>
        public static string ToString(int mod)
        {
            // names[i] is the keyword of flags[i], so the two arrays must keep the same length and
            // order; 0x019 gives "public static final", and 0 gives an empty string.
            string[] names = { "public", "protected", "private", "abstract", "static", "final", "transient", "volatile", "synchronized", "native", "strictfp", "interface" };
            int[] flags = { PUBLIC, PROTECTED, PRIVATE, ABSTRACT, STATIC, FINAL, TRANSIENT, VOLATILE, SYNCHRONIZED, NATIVE, STRICT, INTERFACE };
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < flags.Length; i++)
            {
                if ((mod & flags[i]) != 0) sb.Append(names[i]).Append(' ');
            }
            return sb.ToString().TrimEnd();
        }
    }
}
