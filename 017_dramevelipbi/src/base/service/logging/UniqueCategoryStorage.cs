/*
 * Keeps categories in a HashMap keyed by arbitrary objects. Each key holds one category, but the
 * same category can sit under several keys. putElement rejects null categories. The class offers
 * map-style lookups and array snapshots of keys or categories. removeElements drops every key
 * holding a given category, working from a snapshot of the keys. elements and keys return live
 * views of the map, not copies. ToString joins the category strings with the platform line
 * separator.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using ikvm.@internal;
using Debug = System.Diagnostics.Debug;

namespace dramevel.ip.bi.@base.service.logging
{
	[SourceFile("UniqueCategoryStorage.java")]
	public class UniqueCategoryStorage : java.lang.Object
	{
		[LineNumberTable((ushort)46)]
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public virtual int size()
		{
			// Counts keys, not distinct categories.
			return this.categorys.size();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/HashMap<Ljava/lang/Object;Lcom/sap/ip/bi/base/service/logging/ICategory;>;")]
		private java.util.HashMap categorys;

		[LineNumberTable(new byte[] { 90, 152 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public virtual ICategory[] toArray(ICategory[] categorys)
		{
			// The values are copied into the given array if it is large enough, or into a new one
			// if it is not. The result is then cloned, so the returned array is never the one the
			// caller passed in.
			categorys = (ICategory[])this.categorys.values().toArray(categorys);
			return (ICategory[])java.lang.Object.instancehelper_clone(categorys);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 117, 147 })]
	    public virtual object[] toKeyArray(object[] keys)
		{
			// Unlike toArray, there is no clone here. When the keys fit, the caller's own array
			// comes back filled.
			keys = this.categorys.keySet().toArray(keys);
			return keys;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)87)]
	    public virtual ICategory getElement(object key)
		{
			// Returns null when the key is absent.
			return (ICategory)this.categorys.@get(key);
		}

		[LineNumberTable((ushort)230)]
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public virtual ICategory removeKey(object key)
		{
			// Returns the removed category, or null if the key was not present.
			return (ICategory)this.categorys.@remove(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			167,
			104,
			107
		})]
		public UniqueCategoryStorage()
		{
			this.categorys = new java.util.HashMap();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			176,
			104,
			113
		})]
		public UniqueCategoryStorage(int initialSize)
		{
			// initialSize is passed through calculateHashMapSize before it becomes the map's
			// capacity.
			this.categorys = new java.util.HashMap(dramevel.ip.bi.util.CollectionUtils.calculateHashMapSize(initialSize));
		}

		[LineNumberTable((ushort)56)]
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public virtual bool isEmpty()
		{
			return this.categorys.isEmpty();
		}

		[LineNumberTable((ushort)66)]
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public virtual bool containsKey(object key)
		{
			return this.categorys.containsKey(key);
		}

		[LineNumberTable((ushort)76)]
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public virtual bool containsValue(ICategory category)
		{
			return this.categorys.containsValue(category);
		}

		[Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/base/service/logging/ICategory;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)96)]
	    public virtual java.util.Collection elements()
		{
			// A live view: later puts and removes show through it, and removing from it removes
			// from this storage.
			return this.categorys.values();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)105)]
		[Signature("()Ljava/util/Collection<Ljava/lang/Object;>;")]
	    public virtual java.util.Collection keys()
		{
			return this.categorys.keySet();
		}

		[LineNumberTable(new byte[]
		{
			64,
			135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public virtual CategoryEnumeration categoryEnumeration()
		{
			CategoryEnumeration categoryEnumeration = new CategoryEnumeration(this);
			return categoryEnumeration;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			75,
			103,
			135
		})]
		public virtual ICategory[] toArray()
		{
			// The array is sized to the current count so that every value fits. toArray still
			// returns a clone of it.
			int count = this.size();
			ICategory[] cat = new ICategory[count];
			return this.toArray(cat);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			101,
			103,
			135
		})]
		public virtual object[] toKeyArray()
		{
			int count = this.size();
			object[] keys = new object[count];
			return this.toKeyArray(keys);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			69,
			102,
			176
		})]
		public virtual ICategory putElement(object key, ICategory category)
		{
			// Only the category is checked. A null key is accepted, as HashMap allows.
			if (category == null)
			{
				throw java.lang.Throwable.__unmap((Exception)new java.lang.NullPointerException("ICategory to store is null."));
			}
			// Returns the category previously stored under the key, or null.
			return (ICategory)this.categorys.put(key, category);
		}

		[LineNumberTable(new byte[]
		{
			160,
			82,
			113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public virtual void putStorage(UniqueCategoryStorage categoryStorage)
		{
			// Copies every entry of the other storage. Keys present in both take the other
			// storage's category, and the other storage is unchanged.
			this.categorys.putAll((java.util.Map)categoryStorage.categorys);
		}

		[LineNumberTable(new byte[]
		{
			160,
			92,
			130,
			108,
			136,
			115,
			106,
			109,
			137,
			226,
			59,
			235,
			73
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public virtual bool removeElements(ICategory category)
		{
			bool result = false;
			// The loop iterates a key snapshot, because removing through removeKey while iterating
			// the live key set would make a HashMap iterator throw.
			object[] keyArray = new object[this.size()];
			keyArray = this.toKeyArray(keyArray);
		    foreach (object obj in keyArray)
		    {
		        ICategory icategory = this.getElement(obj);
		        // Equality is decided by the stored category's equals. With a→C1, b→C1 and c→C2,
		        // removeElements(C1) removes a and b and returns true.
		        if (java.lang.Object.instancehelper_equals(icategory, category))
		        {
		            this.removeKey(obj);
		            result = true;
		        }
		    }
            return result;
		}

		[LineNumberTable(new byte[]
		{
			160,
			124,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public virtual void clear()
		{
			this.categorys.clear();
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[]
		{
			160,
			134,
			139,
			98,
			113,
			101,
			103,
			110,
			102,
			99,
			101,
			254,
			58,
			232,
			74
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public override string ToString()
		{
			// Taken from the line.separator system property.
			string newline = java.lang.System2.getProperty("line.separator");
			string str = null;
			java.util.Iterator iterator = this.categorys.keySet().iterator();
			while (iterator.hasNext())
			{
			    object k = iterator.next();
			    string catStr = this.getElement(k).ToString();
			    // The first category is added without a separator. An empty storage returns null,
			    // not an empty string, and entries follow the HashMap's iteration order.
			    if (str == null)
			    {
			        str = catStr;
			    }
			    else
			    {
			        str = new java.lang.StringBuilder().append(str).append(newline).append(catStr).ToString();
			    }
			}
			return str;
		}
	}
}
