/*
 * Defines an abstract, serializable permission base. Each constructor first hands the name to
 * Permission, then throws an error naming this type and the constructor signature.
 */
using java.io;
using IKVM.Internal;
using Java.runtime;

namespace java.security
{
	/// <summary>
	/// Both constructors throw, so no subclass can be created.
	/// </summary>
	public abstract class BasicPermission : Permission, Serializable
	{

		public BasicPermission(string name) : base(name) {
			throw new MethodNotImplementedException (StringConstants.NAMESPACEPREFIX + ".security.BasicPermission","<init>(string)");
		}

		/// <summary>
		/// The actions string is never passed on or stored.
		/// </summary>
		public BasicPermission(string name, string actions) : base(name) {
			throw new MethodNotImplementedException (StringConstants.NAMESPACEPREFIX + ".security.BasicPermission","<init>(string,string)");
		}

	}
}
