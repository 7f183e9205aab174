/*
 * Declares reflection interfaces: an empty AnnotatedElement, the proxy InvocationHandler, and
 * Member's class, name and flags.
 */
namespace java.lang.reflect
{
	public interface AnnotatedElement
	{
	}
	public interface InvocationHandler
	{
		object invoke(object proxy, Method method, object[] args);
	}
	public interface Member
	{
		Class getDeclaringClass();

		string getName();

		int getModifiers();
	}
}
