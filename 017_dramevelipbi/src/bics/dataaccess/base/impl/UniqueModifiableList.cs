/*
 * Keeps a list free of duplicates: inserting or setting an element that is already present moves
 * it instead of repeating it. Each mutator finds the element's current slot with indexOf and takes
 * it out with the virtual remove(int), then works on the shifted indices. A subclass that
 * overrides remove(int) or add therefore sees every step of such a move. The factories create the
 * list through the object factory for a session anchor and then call setup, and the list form of
 * setup keeps only the first copy of each element.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using java.lang;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base;


#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.@base.impl
{
	[Signature("<E:Ljava/lang/Object;>Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<TE;>;")]
	public class UniqueModifiableList : ModifiableList, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, java.util.Collection, java.util.List
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			45, 136, 103, 104, 108, 104, 106, 133, 104, 103,
			104, 101, 170
		})]
		[Signature("(ITE;)V")]
		public override void @add(int index, object element)
		{
			int existingIndex = indexOf(element);
			if (existingIndex == -1)
			{
				base.@add(index, element);
				return;
			}
			// Removing the old copy shifts every later element down by one, so a target after the
			// old slot is lowered by one: [A,B,C] with add(2, A) removes A to give [B,C], inserts
			// at 1 and yields [B,A,C], so A still lands just before C.
			if (index > existingIndex)
			{
				remove(existingIndex);
				@add(index - 1, element);
				return;
			}
			// A target at or before the old slot is not shifted by the removal: [A,B,C] with
			// add(0, C) gives [A,B] and then [C,A,B]. The recursive add finds no copy any more and
			// ends in the base insert.
			remove(existingIndex);
			if (index <= existingIndex)
			{
				@add(index, element);
				return;
			}
			@add(index - 1, element);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(16)]
		public UniqueModifiableList()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 168, 123, 136
		})]
		[Signature("<E:Ljava/lang/Object;>(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;I)Lcom/sap/ip/bi/base/application/base/IModifiableListBase<TE;>;")]
		public static IModifiableListBase createUniqueModifiableList(ISessionAnchor sessionAnchor, int initialCapacity)
		{
			// The instance comes from the object factory service for the session anchor, and setup
			// is called on it straight away; the list overload below goes through the overriding
			// setup, so duplicates in the given list are dropped.
			IModifiableListBase modifiableListBase = (IModifiableListBase)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, Util.getClassFromTypeHandle(typeof(UniqueModifiableList).TypeHandle));
			modifiableListBase.setup(sessionAnchor, initialCapacity);
			return modifiableListBase;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 183, 123, 136
		})]
		[Signature("<E:Ljava/lang/Object;>(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/util/List<TE;>;)Lcom/sap/ip/bi/base/application/base/IModifiableListBase<TE;>;")]
		public static IModifiableListBase createUniqueModifiableList(ISessionAnchor sessionAnchor, java.util.List list)
		{
			IModifiableListBase modifiableListBase = (IModifiableListBase)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, Util.getClassFromTypeHandle(typeof(UniqueModifiableList).TypeHandle));
			modifiableListBase.setup(sessionAnchor, list);
			return modifiableListBase;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			4, 168, 110, 110, 103, 232, 61, 232, 70
		})]
		[Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/util/List<TE;>;)V")]
		public override void setup(ISessionAnchor sessionAnchor, java.util.List list)
		{
			base.setup(sessionAnchor, list);
			// Walks from the end backwards so that removing index i never shifts an index still to
			// be visited, and keeps an element only where indexOf finds it first: [A,B,A,C,B]
			// loses index 4 and then index 2, leaving [A,B,C].
			for (int index = size() - 1; index >= 0; index--)
			{
				int firstIndex = indexOf(@get(index));
				if (firstIndex != index)
				{
					remove(index);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			20, 136, 103, 104, 136, 103, 140, 194, 135, 104,
			103, 165
		})]
		[Signature("(ITE;)TE;")]
		public override object @set(int index, object element)
		{
			int existing = indexOf(element);
			// When the element already sits at the target index, it is taken out and put back at
			// the same index, so the order does not change.
			if (existing == index)
			{
				remove(existing);
				base.@add(index, element);
				if (index > 0)
				{
					return @get(index - 1);
				}
			}
			else
			{
				// A copy elsewhere is removed first, which shortens the list by one and lowers a
				// later target: [A,B,C,D] with set(3, A) becomes [B,C,D], then index 2 is set,
				// giving [B,C,A] and returning D.
				if (existing != -1)
				{
					remove(existing);
					if (existing < index)
					{
						index--;
					}
				}
				return base.@set(index, element);
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			65, 136, 135, 170, 104
		})]
		[Signature("(TE;)Z")]
		public override bool @add(object o)
		{
			// Re-adding moves the element to the end: [A,B,C] with add(A) becomes [B,C,A].
			int existing = indexOf(o);
			if (existing != -1)
			{
				remove(existing);
			}
			return base.@add(o);
		}

		/// <summary>
		/// These explicit interface members route calls made through the Java list and collection
		/// interfaces to the inherited members.
		/// </summary>
		[HideFromJava]
		bool java.util.List.addAll(int index, java.util.Collection c)
		{
			return addAll(index, c);
		}

		[HideFromJava]
		bool java.util.List.containsAll(java.util.Collection c)
		{
			return base.containsAll(c);
		}

		[HideFromJava]
		bool java.util.List.Equals(object obj)
		{
			return Equals(obj);
		}

		[HideFromJava]
		int java.util.List.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		java.util.ListIterator java.util.List.listIterator(int index)
		{
			return listIterator(index);
		}

		[HideFromJava]
		bool java.util.List.removeAll(java.util.Collection c)
		{
			return base.removeAll(c);
		}

		[HideFromJava]
		bool java.util.List.retainAll(java.util.Collection c)
		{
			return base.retainAll(c);
		}

		[HideFromJava]
		java.util.List java.util.List.subList(int fromIndex, int toIndex)
		{
			return subList(fromIndex, toIndex);
		}

		[HideFromJava]
		object[] java.util.List.toArray(object[] a)
		{
			return base.toArray(a);
		}

		[HideFromJava]
		bool java.util.Collection.containsAll(java.util.Collection c)
		{
			return base.containsAll(c);
		}

		[HideFromJava]
		bool java.util.Collection.Equals(object obj)
		{
			return Equals(obj);
		}

		[HideFromJava]
		int java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		bool java.util.Collection.removeAll(java.util.Collection c)
		{
			return base.removeAll(c);
		}

		[HideFromJava]
		bool java.util.Collection.retainAll(java.util.Collection c)
		{
			return base.retainAll(c);
		}

		[HideFromJava]
		object[] java.util.Collection.toArray(object[] a)
		{
			return base.toArray(a);
		}

		[HideFromJava]
		bool dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(java.util.Collection c)
		{
			return base.containsAll(c);
		}

		[HideFromJava]
		object[] dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] a)
		{
			return base.toArray(a);
		}
	}
}
