/*
 * Stores IParameterList values in a HashMap under arbitrary object keys. It wraps the map's
 * lookup, insert, remove and view operations and adds array snapshots, removal by value and a
 * line-joined text form. Null lists are rejected on insert, so getElement returning null means the
 * key is absent. Iteration order follows the HashMap, not insertion order.
 */
using System;
using dramevel.ip.bi.util;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.@base.parameter
{

	public class UniqueParameterListStorage : java.lang.Object
	{
		[LineNumberTable(new byte[]
	{
		159, 167, 104, 107
	})]
		public UniqueParameterListStorage()
			: base()
		{
			this.parameterLists = new java.util.HashMap();
		}

		[LineNumberTable(87)]
		public virtual IParameterList getElement(object key)
		{
			return (IParameterList)this.parameterLists.@get(key);
		}

		[LineNumberTable(new byte[]
	{
		160, 69, 102, 176
	})]
		public virtual IParameterList putElement(object key, IParameterList parameterList)
		{
			if (parameterList == null)
			{
				// Rejecting null keeps every stored value non-null, which removeElements and
				// ToString depend on when they call methods on each element.
				throw Throwable.__unmap(new NullPointerException("IParameterList to store is null."));
			}
			// Returns the list previously stored under the key, or null if there was none. An
			// existing entry is replaced.
			return (IParameterList)this.parameterLists.put(key, parameterList);
		}

		[LineNumberTable(96), Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParameterList;>;")]
		public virtual java.util.Collection elements()
		{
			// A live view backed by the map, so later puts and removes show through it.
			return this.parameterLists.values();
		}

		[LineNumberTable(46)]
		public virtual int size()
		{
			return this.parameterLists.size();
		}

		[LineNumberTable(new byte[]
	{
		90, 152
	})]
		public virtual IParameterList[] toArray(IParameterList[] parameterLists)
		{
			// Java's toArray fills the given array if it is large enough and otherwise allocates a
			// new one. The result is then cloned, so the caller never gets back the array it
			// passed in.
			parameterLists = (IParameterList[])this.parameterLists.values().toArray(parameterLists);
			return (IParameterList[])java.lang.Object.instancehelper_clone(parameterLists);
		}

		[LineNumberTable(new byte[]
	{
		117, 147
	})]
		public virtual object[] toKeyArray(object[] keys)
		{
			// Unlike toArray, no clone is made, so a large enough argument array is itself
			// returned.
			keys = this.parameterLists.keySet().toArray(keys);
			return keys;
		}

		[LineNumberTable(230)]
		public virtual IParameterList removeKey(object key)
		{
			return (IParameterList)this.parameterLists.remove(key);
		}

		[LineNumberTable(new byte[]
	{
		159, 176, 104, 113
	})]
		public UniqueParameterListStorage(int initialSize)
			: base()
		{
			// The requested element count goes through CollectionUtils.calculateHashMapSize before
			// it reaches the HashMap constructor.
			this.parameterLists = new java.util.HashMap(CollectionUtils.calculateHashMapSize(initialSize));
		}

		[LineNumberTable(56)]
		public virtual bool isEmpty()
		{
			return this.parameterLists.isEmpty();
		}

		[LineNumberTable(66)]
		public virtual bool containsKey(object key)
		{
			return this.parameterLists.containsKey(key);
		}

		[LineNumberTable(76)]
		public virtual bool containsValue(IParameterList parameterList)
		{
			return this.parameterLists.containsValue(parameterList);
		}

		[LineNumberTable(105), Signature("()Ljava/util/Collection<Ljava/lang/Object;>;")]
		public virtual java.util.Collection keys()
		{
			// Also a live key-set view of the map.
			return this.parameterLists.keySet();
		}

		[LineNumberTable(new byte[]
	{
		64, 135
	})]
		public virtual ParameterListEnumeration parameterListEnumeration()
		{
			ParameterListEnumeration parameterListEnumeration = new ParameterListEnumeration(this);
			return parameterListEnumeration;
		}

		[LineNumberTable(new byte[]
	{
		75, 103, 135
	})]
		public virtual IParameterList[] toArray()
		{
			// With three stored lists this allocates a length-3 array, which the overload fills
			// and then clones.
			int count = this.size();
			IParameterList[] array = new IParameterList[count];
			return this.toArray(array);
		}

		[LineNumberTable(new byte[]
	{
		101, 103, 135
	})]
		public virtual object[] toKeyArray()
		{
			int count = this.size();
			object[] array = new object[count];
			return this.toKeyArray(array);
		}

		[LineNumberTable(new byte[]
	{
		160, 82, 113
	})]
		public virtual void putStorage(UniqueParameterListStorage parameterListStorage)
		{
			// Copies every entry from the other storage's map directly. Keys that already exist
			// here take the other storage's lists.
			this.parameterLists.putAll(parameterListStorage.parameterLists);
		}

		[LineNumberTable(new byte[]
	{
		160, 92, 130, 108, 136, 115, 106, 109, 
		137, 226, 59, 235, 73
	})]
		public virtual bool removeElements(IParameterList parameterList)
		{
			int removed = 0;
			// The keys are copied into an array first, so removeKey can change the map during the
			// loop without iterating the map itself.
			object[] array = new object[this.size()];
			array = this.toKeyArray(array);
			object[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				object key = array2[i];
				IParameterList element = this.getElement(key);
				// Every key whose list equals the argument is removed, not just the first. For
				// example, if keys a and b both map to list L, both are dropped and the method
				// returns true.
				if (element.Equals(parameterList))
				{
					this.removeKey(key);
					removed = 1;
				}
			}
			return removed != 0;
		}

		[LineNumberTable(new byte[]
	{
		160, 124, 107
	})]
		public virtual void clear()
		{
			this.parameterLists.clear();
		}

		[LineNumberTable(new byte[]
	{
		160, 134, 139, 98, 113, 101, 103, 110, 
		102, 99, 101, 254, 58, 232, 74
	}), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			string property = System2.getProperty("line.separator");
			// Starting from null means an empty storage yields null rather than an empty string.
			string joined = null;
			java.util.Iterator iterator = this.parameterLists.keySet().iterator();
			while (iterator.hasNext())
			{
				object key = iterator.next();
				IParameterList element = this.getElement(key);
				string listText = element.ToString();
				if (joined == null)
				{
					joined = listText;
				}
				else
				{
					// With lists A, B and C this produces "A", then A+sep+B, then A+sep+B+sep+C,
					// where sep is the platform line separator.
					joined = new java.lang.StringBuilder(java.lang.String.valueOf(joined)).append(property).append(listText).ToString();
				}
			}
			return joined;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/HashMap<Ljava/lang/Object;Lcom/sap/ip/bi/base/parameter/IParameterList;>;")]
		private java.util.HashMap parameterLists;
	}
}
