/*
 * Implements the factory's LangReflectAccess hooks. Each new method passes its arguments unchanged
 * to the matching Field, Method or Constructor constructor, and each copy method returns the
 * object's own copy(). It holds no state, so one instance serves every call.
 */
namespace java.lang.reflect
{
    /// <summary>
    /// Lets sun.reflect.ReflectionFactory make and copy the reflection objects; Modifier registers
    /// it when the class is first used.
    /// </summary>
    internal sealed class ReflectAccess : Object, sun.reflect.LangReflectAccess
    {
        /// <summary>
        /// The slot, signature and byte arrays are handed on as they are; nothing here checks or
        /// copies them.
        /// </summary>
        public Field newField(Class declaringClass, string name, Class type, int modifiers, int slot, string signature, byte[] annotations)
            => new Field(declaringClass, name, type, modifiers, slot, signature, annotations);

        public Method newMethod(Class declaringClass, string name, Class[] parameterTypes, Class returnType, Class[] checkedExceptions, int modifiers, int slot, string signature, byte[] annotations, byte[] parameterAnnotations, byte[] annotationDefault)
            => new Method(declaringClass, name, parameterTypes, returnType, checkedExceptions, modifiers, slot, signature, annotations, parameterAnnotations, annotationDefault);

        public Constructor newConstructor(Class declaringClass, Class[] parameterTypes, Class[] checkedExceptions, int modifiers, int slot, string signature, byte[] annotations, byte[] parameterAnnotations)
            => new Constructor(declaringClass, parameterTypes, checkedExceptions, modifiers, slot, signature, annotations, parameterAnnotations);

        /// <summary>
        /// A null argument fails here, because copy() is called on it directly.
        /// </summary>
        public Field copyField(Field field) => field.copy();

        public Method copyMethod(Method method) => method.copy();

        public Constructor copyConstructor(Constructor constructor) => constructor.copy();
    }
}
