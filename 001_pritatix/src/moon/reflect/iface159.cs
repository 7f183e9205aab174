namespace moon.reflect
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
	/// Makes and copies the reflection objects of pritatix.lang.reflect, whose constructors only
	/// that package reaches.
	/// </summary>
	public interface LangReflectAccess
	{
		pritatix.lang.reflect.Field newField(pritatix.lang.Class declaringClass, string name, pritatix.lang.Class type, int modifiers, int slot, string signature, byte[] annotations);

		pritatix.lang.reflect.Method newMethod(pritatix.lang.Class declaringClass, string name, pritatix.lang.Class[] parameterTypes, pritatix.lang.Class returnType, pritatix.lang.Class[] checkedExceptions, int modifiers, int slot, string signature, byte[] annotations, byte[] parameterAnnotations, byte[] annotationDefault);

		pritatix.lang.reflect.Constructor newConstructor(pritatix.lang.Class declaringClass, pritatix.lang.Class[] parameterTypes, pritatix.lang.Class[] checkedExceptions, int modifiers, int slot, string signature, byte[] annotations, byte[] parameterAnnotations);

		pritatix.lang.reflect.Field copyField(pritatix.lang.reflect.Field arg);

		pritatix.lang.reflect.Method copyMethod(pritatix.lang.reflect.Method arg);

		pritatix.lang.reflect.Constructor copyConstructor(pritatix.lang.reflect.Constructor arg);
	}
}
