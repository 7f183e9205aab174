/*
 * Declares reflection accessors: one builds an object from an argument array, one invokes a method
 * on a target object with arguments, and one, for fields, declares no members. LangReflectAccess
 * creates and copies Field, Method and Constructor objects. Its create calls take the member's
 * declaring class, its types, modifiers, slot and signature, and raw annotation bytes.
 */
namespace sun.reflect
{
	public interface ConstructorAccessor
	{
		object newInstance(object[] args);
	}
	public interface FieldAccessor
	{
	}
	public interface MethodAccessor
	{
		object invoke(object obj, object[] args);
	}
	/// <summary>
	/// Makes and copies the reflection objects of java.lang.reflect, whose constructors only
	/// that package reaches.
	/// </summary>
	public interface LangReflectAccess
	{
		java.lang.reflect.Field newField(java.lang.Class declaringClass, string name, java.lang.Class type, int modifiers, int slot, string signature, byte[] annotations);

		java.lang.reflect.Method newMethod(java.lang.Class declaringClass, string name, java.lang.Class[] parameterTypes, java.lang.Class returnType, java.lang.Class[] checkedExceptions, int modifiers, int slot, string signature, byte[] annotations, byte[] parameterAnnotations, byte[] annotationDefault);

		java.lang.reflect.Constructor newConstructor(java.lang.Class declaringClass, java.lang.Class[] parameterTypes, java.lang.Class[] checkedExceptions, int modifiers, int slot, string signature, byte[] annotations, byte[] parameterAnnotations);

		java.lang.reflect.Field copyField(java.lang.reflect.Field field);

		java.lang.reflect.Method copyMethod(java.lang.reflect.Method method);

		java.lang.reflect.Constructor copyConstructor(java.lang.reflect.Constructor constructor);
	}
}
