/*
 * Walks a set of parameters one at a time and also answers size, emptiness, membership and array
 * queries about the whole set. The base class keeps the backing collection apart from a cursor
 * iterator, so nextElement can advance the cursor while size, contains and toArray still see every
 * element. The subclass in the impl namespace instead holds entries that each carry their own
 * parameter collection, and it flattens them through ParameterIterator. Its cursor is one
 * ParameterIterator made at construction, and each of its queries builds a fresh
 * ParameterIterator, so a query never moves the enumeration position.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.parameter.impl;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.parameter
{
	public class ParameterEnumeration : global::java.lang.Object
	{
		/// <summary>
		/// Backs size, isEmpty, contains and toArray. It is fixed at construction and is null in
		/// the impl subclass, which overrides every method that reads it.
		/// </summary>
		[Signature("Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.Collection collection;

		/// <summary>
		/// Cursor read by hasMoreElements and nextElement through the iterator property. Only
		/// nextElement moves it forward.
		/// </summary>
		internal java.util.Iterator currentIterator;

		/// <summary>
		/// Returns the cursor's next element cast to IParameter. Once the cursor is exhausted, the
		/// iterator's own exception propagates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(129)]
		public virtual IParameter nextElement()
		{
			return (IParameter)iterator.next();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(120)]
		public virtual bool hasMoreElements()
		{
			return iterator.hasNext();
		}

		/// <summary>
		/// Starts the cursor at the collection's own iterator, so enumeration and the queries cover
		/// the same elements.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParameter;>;)V")]
		[LineNumberTable(new byte[] { 159, 190, 109 })]
		public ParameterEnumeration(java.util.Collection collection)
			: this(collection, collection.iterator())
		{
		}

		/// <summary>
		/// Lets a subclass supply a cursor that is not the collection's iterator. The impl subclass
		/// passes a null collection and a flattening iterator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 1, 104, 103, 103 })]
		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParameter;>;Ljava/util/Iterator<Lcom/sap/ip/bi/base/parameter/IParameter;>;)V")]
		protected internal ParameterEnumeration(java.util.Collection collection, java.util.Iterator iterator)
		{
			this.collection = collection;
			this.currentIterator = iterator;
		}

		protected internal java.util.Iterator iterator
		{
			[Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
			[IKVM.Attributes.HideFromJava]
			get
			{
				return this.currentIterator;
			}
			internal set
			{
				this.currentIterator = value;
			}
		}

		/// <summary>
		/// Follows the Collection.toArray(T[]) contract: a large enough array is filled and
		/// returned, otherwise a new array of the same runtime type is allocated.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 57, 147 })]
		public virtual IParameter[] toArray(IParameter[] array)
		{
			array = (IParameter[])collection.toArray((object[])array);
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 172, 108 })]
		public ParameterEnumeration(OrderedParameterStorage parameterStorage)
			: this(parameterStorage.elements())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 181, 108 })]
		public ParameterEnumeration(UniqueParameterStorage parameterStorage)
			: this(parameterStorage.elements())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(64)]
		public virtual int size()
		{
			return collection.size();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(73)]
		public virtual bool isEmpty()
		{
			return collection.isEmpty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(83)]
		public virtual bool contains(IParameter element)
		{
			return collection.contains((object)element);
		}

		/// <summary>
		/// Presizes the array to the current count so toArray(array) fills it in place. With 3
		/// elements, a length-3 array comes back as the same instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 42, 108, 135 })]
		public virtual IParameter[] toArray()
		{
			int count = collection.size();
			IParameter[] array = new IParameter[count];
			return toArray(array);
		}
	}
}
namespace dramevel.ip.bi.@base.parameter.impl
{
	public class ParameterEnumeration : dramevel.ip.bi.@base.parameter.ParameterEnumeration
	{
		/// <summary>
		/// Source of truth for the subclass: each entry contributes the collection from its
		/// getParameters.
		/// </summary>
		[Signature("Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParamterListEntry;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.Collection paramterListEntries;

		/// <summary>
		/// Static so the constructor can call it inside its base-constructor call, before
		/// paramterListEntries is assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParamterListEntry;>;)Lcom/sap/ip/bi/base/parameter/impl/ParameterEnumeration$ParameterIterator;")]
		[LineNumberTable(68)]
		private static ParameterIterator createNewIterator(java.util.Collection entries)
		{
			ParameterIterator.ensureInitialized();
			return new ParameterIterator(entries.iterator());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(72)]
		private ParameterIterator createNewIterator()
		{
			return createNewIterator(paramterListEntries);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 91, 102, 103, 101, 45, 168 })]
		public override IParameter[] toArray(IParameter[] array)
		{
			// Collects every flattened parameter into a list first. Entries holding 2 and 3
			// parameters give a list of 5, which List.toArray then copies into the given array or
			// into a new one.
			java.util.ArrayList arrayList = new java.util.ArrayList();
			ParameterIterator parameterIterator = createNewIterator();
			while (parameterIterator.hasNext())
			{
				arrayList.add(parameterIterator.next());
			}
			return (IParameter[])((java.util.List)arrayList).toArray((object[])array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParamterListEntry;>;)V")]
		[LineNumberTable(new byte[] { 13, 111, 103 })]
		public ParameterEnumeration(java.util.Collection collection)
			: base((java.util.Collection)null, (java.util.Iterator)createNewIterator(collection))
		{
			paramterListEntries = collection;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 32, 98, 125, 46, 168 })]
		public override int size()
		{
			// Sums the parameter counts of all entries. Entries with 2, 0 and 3 parameters give 5,
			// and a parameter listed under two entries is counted twice.
			int total = 0;
			java.util.Iterator iterator = paramterListEntries.iterator();
			while (iterator.hasNext())
			{
				IParamterListEntry paramterListEntry = (IParamterListEntry)iterator.next();
				total += paramterListEntry.getParameters().size();
			}
			return total;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(96)]
		public override bool isEmpty()
		{
			int empty;
			// True only when no entry holds any parameter. Entries with empty lists are skipped,
			// so two entries that both have empty lists count as empty.
			if (createNewIterator().hasNext())
			{
				empty = 0;
			}
			else
			{
				empty = 1;
			}
			return empty != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 57, 102, 130, 103, 101, 103, 108, 226, 61, 232, 71 })]
		public override bool contains(IParameter element)
		{
			// A null element is reported absent without scanning, which also keeps the Equals call
			// below from failing on null.
			if (element == null)
			{
				return false;
			}
			ParameterIterator parameterIterator = createNewIterator();
			// Linear scan across all entries' parameters that stops at the first one the element
			// equals.
			while (parameterIterator.hasNext())
			{
				IParameter parameter = parameterIterator.next();
				if (element.Equals(parameter))
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(128)]
		public override IParameter[] toArray()
		{
			// A zero-length array makes List.toArray allocate one of exactly the flattened size.
			return toArray(new IParameter[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(158)]
		public override bool hasMoreElements()
		{
			// Reads the cursor made in the constructor, which the queries above never touch.
			return iterator.hasNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(168)]
		public override IParameter nextElement()
		{
			return (IParameter)iterator.next();
		}

		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[Implements(new string[] { "java.util.Iterator" })]
		[Signature("Ljava/lang/Object;Ljava/util/Iterator<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
		[SourceFile("ParameterEnumeration.java")]
		public class ParameterIterator : java.lang.Object, java.util.Iterator
		{
			// Shared empty starting point for currentParameter, so the first hasNext call moves
			// straight on to the first entry.
			[Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
			[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
			private static java.util.Iterator EMPTY_ITERATOR;

			// Iterator over the entries. Each entry is taken from it once, when the previous
			// entry's parameters are used up.
			[Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/base/parameter/IParamterListEntry;>;")]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private java.util.Iterator currentEntry;

			// Iterator over the current entry's parameters, replaced each time a new entry is
			// pulled.
			[Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
			private java.util.Iterator currentParameter;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void ensureInitialized()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Iterator<Lcom/sap/ip/bi/base/parameter/IParamterListEntry;>;)V")]
			[LineNumberTable(new byte[] { 159, 172, 104, 103, 107 })]
			public ParameterIterator(java.util.Iterator iterator)
			{
				currentEntry = iterator;
				currentParameter = EMPTY_ITERATOR;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 159, 180, 101, 113, 17, 223, 0 })]
			public virtual bool hasNext()
			{
				// Pulls entries until one has a parameter left. For entries [], [], [a], the loop
				// loads the first two, finds them empty, then returns true at the third. Calling
				// it again is harmless because it only advances once currentParameter is
				// exhausted.
				while (true)
				{
					if (!currentParameter.hasNext())
					{
						if (currentEntry.hasNext())
						{
							IParamterListEntry paramterListEntry = (IParamterListEntry)currentEntry.next();
							currentParameter = paramterListEntry.getParameters().iterator();
							continue;
						}
						return false;
					}
					return true;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 159, 189, 107, 139 })]
			public virtual IParameter next()
			{
				// hasNext is called first so that next also crosses entry boundaries. When every
				// entry is exhausted, NoSuchElementException is thrown.
				if (!hasNext())
				{
					throw java.lang.Throwable.__unmap(new java.util.NoSuchElementException());
				}
				return (IParameter)currentParameter.next();
			}

			[LineNumberTable(26)]
			static ParameterIterator()
			{
				EMPTY_ITERATOR = java.util.Collections.emptyList().iterator();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(55)]
			public virtual void remove()
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}

			// Object-returning form used when the class is called through the non-generic Iterator
			// interface. It routes to the typed next, so both paths share one position.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[LineNumberTable(1)]
			[NameSig("next", "()Ljava.lang.Object;")]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			public virtual object nextBridge()
			{
				return next();
			}

			[HideFromJava]
			object java.util.Iterator.next()
			{
				return nextBridge();
			}
		}
	}
}
