/*
 * Annotation writers for stub generation. Each one returns the contents of a new, empty
 * ByteArrayOutputStream, so every call yields a zero-length array whatever constant pool or
 * annotations it is given.
 */
using java.io;
using java.lang.annotation;

namespace ikvm.@internal.stubgen
{
    public partial class StubGenerator
    {
        public static byte[] writeAnnotations( IConstantPoolWriter cp, Annotation[] annotation )
        {
            return new ByteArrayOutputStream().toByteArray();
        }
        public static byte[] writeParameterAnnotations( IConstantPoolWriter cp, Annotation[][] ann )
        {
            return new ByteArrayOutputStream().toByteArray();
        }
        public static byte[] writeAnnotationDefault(IConstantPoolWriter cp, object objAnnDef)
        {
            return new ByteArrayOutputStream().toByteArray();
        }
    }
}
