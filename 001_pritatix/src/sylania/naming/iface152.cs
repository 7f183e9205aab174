namespace sylania.naming
{
	/// <summary>
	/// Naming directory: each operation has a Name and a string overload that should act alike.
	/// </summary>
	public interface Context
	{
		pritatix.lang.Object addToEnvironment(string propName, pritatix.lang.Object propVal);

		void bind(Name name, pritatix.lang.Object obj);

		/// <summary>
		/// This overload takes a plain object, while the Name overload and both rebind overloads
		/// take bali.lang.Object.
		/// </summary>
		void bind(string name, object obj);

		void close();

		Name composeName(Name name, Name prefix);

		string composeName(string name, Name prefix);

		Context createSubcontext(Name name);

		Context createSubcontext(string name);

		void destroySubcontext(Name name);

		void destroySubcontext(string name);

		pritatix.util.Hashtable getEnvironment();

		string getNameInNamespace();

		NameParser getNameParser(Name name);

		NameParser getNameParser(string name);

		NamingEnumeration list(Name name);

		NamingEnumeration list(string name);

		NamingEnumeration listBindings(Name name);

		NamingEnumeration listBindings(string name);

		pritatix.lang.Object lookup(Name name);

		pritatix.lang.Object lookup(string name);

		/// <summary>
		/// Unlike lookup, lookupLink stops at a final link instead of following it.
		/// </summary>
		pritatix.lang.Object lookupLink(Name name);

		pritatix.lang.Object lookupLink(string name);

		void rebind(Name name, pritatix.lang.Object obj);

		void rebind(string name, pritatix.lang.Object obj);

		pritatix.lang.Object removeFromEnvironment(string propName);

		void rename(Name oldName, Name newName);

		void rename(string oldName, string newName);

		void unbind(Name name);

		void unbind(string name);

	}

	/// <summary>
	/// Ordered sequence of string components, indexed by position from zero.
	/// </summary>
	public interface Name : pritatix.lang.Cloneable.__Interface, pritatix.lang.Comparable, System.IComparable
	{
		Name add(int posn, string comp);

		Name add(string comp);

		Name addAll(int posn, Name n);

		Name addAll(Name suffix);

		[global::IKVM.Attributes.Signature("()Lbali.lang.Object;")]
		object Clone();

		/// <summary>
		/// Declared with the runtime signature so Name keeps the Comparable contract.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lbali.lang.Object;)I")]
		int CompareTo(pritatix.lang.Object obj);

		bool endsWith(Name n);

		string get(int posn);

		pritatix.util.Enumeration getAll();

		/// <summary>
		/// The prefix and suffix split the components at posn.
		/// </summary>
		Name getPrefix(int posn);

		Name getSuffix(int posn);

		bool isEmpty();

		pritatix.lang.Object remove(int posn);

		int size();

		bool startsWithName(Name n);

	}

	public interface NameParser
	{
		Name parse(string name);

	}

	/// <summary>
	/// close releases resources, so close it even if it is not read to the end.
	/// </summary>
	public interface NamingEnumeration : pritatix.util.Enumeration
	{
		void close();

		bool hasMore();

		pritatix.lang.Object next();

	}

}
