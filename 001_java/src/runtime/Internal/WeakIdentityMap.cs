/*
 * An identity map whose keys are held through weak references, so a key that gets collected frees
 * its slot. Keys and values live in parallel arrays that start with 16 slots. Lookups scan every
 * slot and compare by reference. On put, a slot whose key is gone is reused; if none is free, a
 * generation-0 collection is forced and the put is retried once, and only then do both arrays
 * double.
 */
using System;

namespace runtime.Internal
{
	class WeakIdentityMap : java.lang.Object
	{
		private WeakReference[] keys = new WeakReference[16];  // IntialSize
		private object[] values;

		public WeakIdentityMap()
		{
			values = new object[keys.Length];
			for (int i = 0; i < keys.Length; i++)
			{
				// Each WeakReference has its finalization suppressed here and re-registered in
				// finalize, so its handle is released only once the map itself is finalized.
				keys[i] = new WeakReference(null, true);
				System.GC.SuppressFinalize(keys[i]);
				System.GC.KeepAlive(this);
			}
			System.GC.KeepAlive(this);
		}

		public virtual bool containsKey(object key)
		{
			for (int i = 0; i < keys.Length; i++)
			{
				// Because empty and collected slots have a null Target, containsKey(null) is true
				// whenever such a slot exists.
				if (keys[i].Target == key)
				{
					return true;
				}
			}
			return false;
		}

		protected internal override void finalize()
		{
			for ( int i = 0; i < keys.Length; ++i )
			{
				if ( keys[ i ] != null )
				{
					System.GC.ReRegisterForFinalize( keys[i] );
				}
			}
		}
		protected void Finalize() 
		{ 
			if (!IKVM.Runtime.ByteCodeHelper.SkipFinalizer()) 
			{ 
				// Exceptions from finalize are swallowed, so none escapes the finalizer.
				try 
				{ 
					this.finalize();  
				}
				catch 
				{
				}
			} 
		}

		public virtual object @get(object key)
		{
			for (int i = 0; i < keys.Length; i++)
			{
				if (keys[i].Target == key)
				{
					return values[i];
				}
			}
			return null;
		}

		public virtual void put(object key, object value)
		{
			if (key == null)
			{
				throw new java.lang.NullPointerException();
			}
			putImpl(key, value, true);
		}

		private void putImpl(object key, object value, bool collectFirst)
		{
			// After the scan, i is the last free slot and j is the slot already holding key;
			// values of free slots are cleared along the way.
			int i = -1;
			int j = -1;
			for (int k = 0; k < keys.Length; k++)
			{
				object current = keys[k].Target;
				if (current == null)
				{
					i = k;
					values[k] = null;
				}
				else
				{
					if (current == key)
					{
						j = k;
					}
				}
			}
			if (j != -1)
			{
				values[j] = value;
			}
			else
			{
				if (i != -1)
				{
					keys[i].Target = key;
					values[i] = value;
				}
				else
				{
					// For example, with all 16 slots live, a collection runs and the retry passes
					// false; if the slots are still full, the arrays grow to 32 and the key goes
					// into slot 16.
					if (collectFirst)
					{
						System.GC.Collect(0);
						putImpl(key, value, false);
					}
					else
					{
						int l = keys.Length;
						WeakReference[] arrayOfWeakReference = new WeakReference[l * 2];
						object[] arrayOfObject = new object[arrayOfWeakReference.Length];
						Array.Copy(keys, arrayOfWeakReference, l);
						Array.Copy(values, arrayOfObject, l);
						keys = arrayOfWeakReference;
						values = arrayOfObject;
						for (int n = l; n < keys.Length; n++)
						{
							keys[n] = new WeakReference(null, true);
							System.GC.SuppressFinalize(keys[n]);
						}
						keys[l].Target = key;
						values[l] = value;
					}
				}
			}
		}

		public virtual object @remove(object key)
		{
			for (int i = 0; i < keys.Length; i++)
			{
				if (keys[i].Target == key)
				{
					object value = values[i];
					// Clearing the target makes the slot free for reuse by a later put.
					keys[i].Target = null;
					values[i] = null;
					return value;
				}
			}
			return null;
		}
	}
}
