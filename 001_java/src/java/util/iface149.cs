/*
 * Declares the Java collection contracts as .NET interfaces. Collection extends Iterable; List and
 * Set extend Collection, and SortedSet adds range views and ends on top of Set. Iterator, returned
 * by iterator(), and Enumeration are the traversal contracts, Comparator compares two objects and
 * MapEntry holds a key-value pair. Element types are erased to object, and the Java generic
 * signatures are kept in IKVM Signature attributes.
 */
using global::System;

namespace java.util
{
	/// <summary>
	/// Java generic signature: one type parameter E bounded by Object, with the interface extending
	/// Iterable&lt;E&gt;; C# callers see E only as object.
	/// </summary>
	[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;>Ljava/lang/Object;Ljava/lang/Iterable<TE;>;")]
	[global::IKVM.Attributes.Implements(new string[] { "java.lang.Iterable" })]
	public interface Collection : java.lang.Iterable
	{
		bool add(object o);

		bool addAll(Collection c);

		void clear();

		bool contains(object o);

		bool containsAll(Collection c);

		bool isEmpty();

		Iterator iterator();

		bool remove(object o);

		bool removeAll(Collection c);

		bool retainAll(Collection c);

		int size();

		object[] toArray();

		// This is a generic method over T that takes and returns T[]; here both are erased to
		// object[].
		[global::IKVM.Attributes.Signature("<T:Ljava/lang/Object;>([TT;)[TT;")]
		object[] toArray(object[] a);

		// Declaring Equals and GetHashCode as interface members lets an implementing class satisfy
		// them with its public overrides of the Object methods.
		bool Equals(object o);

		int GetHashCode();

	}
	public interface Comparator
	{
		int compare(object o1, object o2);

		[global::IKVM.Attributes.Signature("(Ljava.lang.Object;)Z")]
		bool Equals(object obj);

	}
	public interface Enumeration
	{
		bool hasMoreElements();

		object nextElement();

	}
	public interface Iterator
	{
		bool hasNext();

		object next();

		void remove();
	}
	[global::IKVM.Attributes.Implements(new string[] { "java.util.Collection" })]
	[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;Ljava/util/Collection<TE;>;")]
	public interface List : Collection, java.lang.Iterable
	{
		void add(int index, object element);

		// List redeclares each inherited Collection member with new, which hides the base
		// declaration. A single public method in an implementing class still fulfils both
		// interface slots.
		new bool add(object o);

		new bool addAll(Collection c);

		bool addAll(int index, Collection c);

		object get(int index);

		new void clear();

		new bool contains(object o);

		new bool containsAll(Collection c);

		int indexOf(object o);

		new bool isEmpty();

		new Iterator iterator();

		int lastIndexOf(object o);

		ListIterator listIterator();

		ListIterator listIterator(int index);

		// The signature (I)TE; records that removing by index returns the element type E, while
		// remove(object) returns a bool flag.
		[global::IKVM.Attributes.Signature("(I)TE;")]
		object remove(int index);

		new bool remove(object o);

		new bool removeAll(Collection c);

		new bool retainAll(Collection c);

		object set(int index, object element);

		new bool Equals(object o);

		new int GetHashCode();

		new int size();

		List subList(int fromIndex, int toIndex);

		new object[] toArray();

		[global::IKVM.Attributes.Signature("<T:Ljava/lang/Object;>([TT;)[TT;")]
		new object[] toArray(object[] a);

	}
	/// <summary>
	/// Marked as a public static nested interface; the generic signature refers to
	/// java.lang.Object, not java.lang.Object.
	/// </summary>
	[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Interface | global::IKVM.Attributes.Modifiers.Abstract)]
	[global::IKVM.Attributes.Signature("<K:Ljava/lang/Object;V:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface MapEntry
	{
		object getKey();

		object getValue();

		object setValue(object value);

	}
	[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;>Ljava/lang/Object;Ljava/util/Collection<TE;>;")]
	[global::IKVM.Attributes.Implements(new string[] { "java.util.Collection" })]
	public interface Set : Collection, java.lang.Iterable
	{
		new bool add(object o);

		new bool addAll(Collection c);

		new void clear();

		new bool contains(object o);

		new bool containsAll(Collection c);

		new bool isEmpty();

		new Iterator iterator();

		new bool remove(object o);

		new bool removeAll(Collection c);

		new bool retainAll(Collection c);

		new int size();

		new object[] toArray();

		new object[] toArray(object[] a);

	}
	/// <summary>
	/// SortedSet lists Set, Collection and Iterable explicitly, although Set already brings in the
	/// other two.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "java.util.Set" })]
	[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;>Ljava/lang/Object;Ljava/util/Set<TE;>;")]
	public interface SortedSet : Set, Collection, java.lang.Iterable
	{
		Comparator comparator();

		SortedSet subSet(object fromElement, object toElement);

		SortedSet headSet(object toElement);

		SortedSet tailSet(object fromElement);

		object first();

		object last();

	}
}
