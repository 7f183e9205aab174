/*
 * Declares naming-service contracts. Context binds, looks up, lists, renames and unbinds objects
 * by name, and it also manages subcontexts and an environment table. Most Context operations come
 * in pairs, one taking a Name and one taking a plain string. Name is a cloneable, comparable
 * sequence of string components, NameParser turns a string into a Name, and NamingEnumeration
 * extends Enumeration.
 */
namespace javax.naming
{
	public interface Context
	{
		java.lang.Object addToEnvironment(string propName, java.lang.Object propVal);

		void bind(Name name, java.lang.Object obj);

		/// <summary>
		/// This overload takes a plain object, while the Name overload and both rebind overloads
		/// take java.lang.Object.
		/// </summary>
		void bind(string name, object obj);

		void close();

		/// <summary>
		/// composeName has a Name form that returns a Name and a string form that returns a string;
		/// both forms take the prefix as a Name.
		/// </summary>
		Name composeName(Name name, Name prefix);

		string composeName(string name, Name prefix);

		Context createSubcontext(Name name);

		Context createSubcontext(string name);

		void destroySubcontext(Name name);

		void destroySubcontext(string name);

		java.util.Hashtable getEnvironment();

		string getNameInNamespace();

		NameParser getNameParser(Name name);

		NameParser getNameParser(string name);

		NamingEnumeration list(Name name);

		NamingEnumeration list(string name);

		NamingEnumeration listBindings(Name name);

		NamingEnumeration listBindings(string name);

		java.lang.Object lookup(Name name);

		java.lang.Object lookup(string name);

		java.lang.Object lookupLink(Name name);

		java.lang.Object lookupLink(string name);

		void rebind(Name name, java.lang.Object obj);

		void rebind(string name, java.lang.Object obj);

		java.lang.Object removeFromEnvironment(string propName);

		void rename(Name oldName, Name newName);

		void rename(string oldName, string newName);

		void unbind(Name name);

		void unbind(string name);

	}

	public interface Name : java.lang.Cloneable.__Interface, java.lang.Comparable, System.IComparable
	{
		Name add(int posn, string comp);

		Name add(string comp);

		Name addAll(int posn, Name n);

		Name addAll(Name suffix);

		[global::IKVM.Attributes.Signature("()Ljava.lang.Object;")]
		object Clone();

		[global::IKVM.Attributes.Signature("(Ljava.lang.Object;)I")]
		int CompareTo(java.lang.Object obj);

		bool endsWith(Name n);

		string get(int posn);

		java.util.Enumeration getAll();

		Name getPrefix(int posn);

		Name getSuffix(int posn);

		bool isEmpty();

		/// <summary>
		/// remove returns java.lang.Object, while get returns the component as a string.
		/// </summary>
		java.lang.Object remove(int posn);

		int size();

		bool startsWithName(Name n);

	}

	public interface NameParser
	{
		Name parse(string name);

	}

	/// <summary>
	/// NamingEnumeration adds hasMore, next and close alongside the inherited hasMoreElements and
	/// nextElement.
	/// </summary>
	public interface NamingEnumeration : java.util.Enumeration
	{
		void close();

		bool hasMore();

		java.lang.Object next();

	}

}
