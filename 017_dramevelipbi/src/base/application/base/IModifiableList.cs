/*
 * A Java list that is also an unmodifiable-list view and an event source. To the standard list
 * operations it adds a lock query, removal by string and removal of an index range. The Signature
 * attribute carries the element type E for Java callers; in C# every element is object.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.@event;

namespace dramevel.ip.bi.@base.application.@base
{
	[Signature("<E:Ljava/lang/Object;>Ljava/lang/Object;Ljava/util/List<TE;>;Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<TE;>;")]
	[Implements(new string[] {
		"java.util.List",
		"dramevel.ip.bi.base.application.base.IUnmodifiableList"})]
	public interface IModifiableList : global::java.util.List, global::java.util.Collection, global::java.lang.Iterable, IUnmodifiableList, IEventSource
	{
		// The Java list and the unmodifiable list both declare the members below; declaring them
		// once more here keeps calls through this interface unambiguous.
		new object get(int i);

		new int size();

		new bool isEmpty();

		new bool contains(object o);

		new bool containsAll(global::java.util.Collection c);

		new int indexOf(object o);

		new int lastIndexOf(object o);

		new object[] toArray();

		new object[] toArray(object[] a);

		void clear();

		[Signature("(TE;)Z")]
		bool add(object o);

		// Reports the lock state; IModifiableListBase.setLocked is where it is changed.
		bool isLocked();

		bool remove(object o);

		// Overload next to remove(object); a call with a string argument binds to this one at
		// compile time, so casting the argument to object selects the general removal.
		bool remove(string s);

		[Signature("(ITE;)TE;")]
		object set(int i, object o);

		[Signature("(ITE;)V")]
		void add(int i, object o);

		[Signature("(I)TE;")]
		object remove(int i);

		// Takes two indices and returns nothing, unlike remove(int), which returns the removed
		// element.
		void remove(int i1, int i2);
	}
}
