/*
 * Keeps cached objects in named regions, each a hash map from a key object to an entry holding the
 * object and an optional attribute map. Callers address an entry either by an array of key
 * strings, whose order does not matter because they are sorted, or by one combined string. Lookups
 * reuse one shared key object and stores build a fresh one, both under the lock on the cache
 * instance. Removal can empty a region, drop one region, drop every region at once, or drop only
 * the entries whose attributes match a filter.
 */
using System;
using System.Threading;

using JavaLangObject = java.lang.Object;
using JavaLangString = java.lang.String;
using JavaUtilArrayList = java.util.ArrayList;
using JavaUtilArrays = java.util.Arrays;
using JavaUtilCollection = java.util.Collection;
using JavaUtilCollections = java.util.Collections;
using JavaUtilHashMap = java.util.HashMap;
using JavaUtilIterator = java.util.Iterator;
using JavaUtilList = java.util.List;
using JavaUtilMap = java.util.Map;
using JavaUtilMapEntry = java.util.MapEntry;

namespace dramevel.ip.bi.@base.service.cache.impl
{
	public class DefaultCache : JavaLangObject, ICache, ICoreService
	{
		/// <summary>
		/// One shared key object is reused for every lookup, so each use sets its elements and
		/// calls the map under the lock on this instance.
		/// </summary>
		private DefaultCache.KeyObject keyObject;
		/// <summary>
		/// Maps region name to region map; it is null until the first put and again after
		/// invalidate, which is why every reader checks it for null before use.
		/// </summary>
		private JavaUtilMap regions;
		
		public DefaultCache() : base()
		{
			
			this.keyObject = new DefaultCache.KeyObject();
		}
		
		/// <summary>
		/// With a non-empty attribute filter, only entries whose attributes contain every filter
		/// pair are dropped. With null or empty attributes the whole region is emptied but stays
		/// registered, unlike removeAll.
		/// </summary>
		public virtual void remove(string regionName, JavaUtilMap attributes)
		{
			if (this.regions != null)
			{
				JavaUtilMap region = (JavaUtilMap)this.regions.get(regionName);
				if (region != null)
				{
					if (attributes != null && attributes.size() != 0)
					{
						JavaUtilIterator it = region.entrySet().iterator();
						while (it.hasNext())
						{
							JavaUtilMapEntry entry = (JavaUtilMapEntry)it.next();
							DefaultCache.CacheEntry cacheEntry = (DefaultCache.CacheEntry)entry.getValue();
							if (cacheEntry.fitsToAttributes(attributes))
							{
								// Removing through the iterator rather than through the map lets
								// the loop go on over the remaining entries.
								it.remove();
							}
						}
					}
					else
					{
						region.clear();
					}
				}
			}
		}
		
		/// <summary>
		/// Returns null when there are no regions, the region is unknown, no entry matches, or the
		/// stored object is itself null, so callers cannot tell these cases apart.
		/// </summary>
		public virtual object get(string regionName, string[] keys)
		{
			if (this.regions == null)
			{
				return null;
			}
			
			JavaUtilMap region = (JavaUtilMap)this.regions.get(regionName);
			if (region != null)
			{
				DefaultCache lockObject;
				Monitor.Enter(lockObject = this);
				DefaultCache.CacheEntry cacheEntry;
				try
				{
					// The shared key is overwritten here, so setting it and looking it up must
					// happen inside the same lock, or another thread could change the key between
					// the two steps.
					this.keyObject.setKeyElements(keys);
					cacheEntry = (DefaultCache.CacheEntry)region.get(this.keyObject);
				}
				finally
				{
					Monitor.Exit(lockObject);
				}
				if (cacheEntry != null)
				{
					return cacheEntry.@object;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Follows the same path as the array overload, but the shared key is put in combined-key
		/// mode, so it only matches entries stored with a combined key.
		/// </summary>
		public virtual object get(string regionName, string combinedKey)
		{
			if (this.regions == null)
			{
				return null;
			}
			
			JavaUtilMap region = (JavaUtilMap)this.regions.get(regionName);
			if (region != null)
			{
				DefaultCache lockObject;
				Monitor.Enter(lockObject = this);
				DefaultCache.CacheEntry cacheEntry;
				try
				{
					this.keyObject.setCombinedKey(combinedKey);
					cacheEntry = (DefaultCache.CacheEntry)region.get(this.keyObject);
				}
				finally
				{
					Monitor.Exit(lockObject);
				}
				if (cacheEntry != null)
				{
					return cacheEntry.@object;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Drops all regions at once; the next put creates a fresh region map.
		/// </summary>
		public virtual void invalidate()
		{
			this.regions = null;
		}
		
		public virtual void put(string regionName, string[] keys, object @object, JavaUtilMap attributes)
		{
			if (this.regions == null)
			{
				this.regions = new JavaUtilHashMap();
			}
			
			JavaUtilMap region = (JavaUtilMap)this.regions.get(regionName);
			if (region == null)
			{
				region = new JavaUtilHashMap();
				this.regions.put(regionName, region);
			}
			
			DefaultCache lockObject;
			Monitor.Enter(lockObject = this);
			try
			{
				// A new key is built for storage because every lookup overwrites the shared key
				// object, and storing that object would change this entry's key later. Key order
				// does not matter: keys {"b","a"} are sorted to [a, b] and match a later get with
				// {"a","b"}. Putting an equal key replaces the earlier entry.
				DefaultCache.KeyObject key = new DefaultCache.KeyObject();
				key.setKeyElements(keys);
				region.put(key, new DefaultCache.CacheEntry(@object, attributes));
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}
		
		public virtual void put(string regionName, string combinedKey, object @object, JavaUtilMap attributes)
		{
			if (this.regions == null)
			{
				this.regions = new JavaUtilHashMap();
			}
			
			JavaUtilMap region = (JavaUtilMap)this.regions.get(regionName);
			if (region == null)
			{
				region = new JavaUtilHashMap();
				this.regions.put(regionName, region);
			}
			
			DefaultCache lockObject;
			Monitor.Enter(lockObject = this);
			try
			{
				DefaultCache.KeyObject key = new DefaultCache.KeyObject();
				key.setCombinedKey(combinedKey);
				region.put(key, new DefaultCache.CacheEntry(@object, attributes));
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}
		
		/// <summary>
		/// Unlike remove with no attributes, this takes the region out of the map, so a later get
		/// returns null until a put creates the region again.
		/// </summary>
		public virtual void removeAll(string regionName)
		{
			if (this.regions != null)
			{
				this.regions.remove(regionName);
			}
		}
		
		/// <summary>
		/// Nothing is released here; cached regions stay until invalidate or a removal.
		/// </summary>
		public virtual void serviceShutdown()
		{
		}
		
		public virtual void removeKey(string regionName, string combinedKey)
		{
			this.remove(regionName, null);
		}
		
		/// <summary>
		/// Every region whose name starts with the prefix is emptied through remove with no
		/// attributes. The regions stay registered, so the key set being iterated does not change.
		/// </summary>
		public virtual void removeKeyPrefix(string regionNamePrefix, string combinedKey)
		{
			if (this.regions != null)
			{
				JavaUtilIterator it = this.regions.keySet().iterator();
				while (it.hasNext())
				{
					string regionKey = (string)it.next();
					if (JavaLangString.instancehelper_startsWith(regionKey, regionNamePrefix))
					{
						this.remove(regionKey, null);
					}
				}
			}
		}
		
		/// <summary>
		/// Works like removeKeyPrefix: regions named with the prefix are emptied but not
		/// unregistered, so prefix "sales." clears both "sales.q1" and "sales.q2".
		/// </summary>
		public virtual void removeAllPrefix(string regionNamePrefix)
		{
			if (this.regions != null)
			{
				JavaUtilIterator it = this.regions.keySet().iterator();
				while (it.hasNext())
				{
					string regionKey = (string)it.next();
					if (JavaLangString.instancehelper_startsWith(regionKey, regionNamePrefix))
					{
						this.remove(regionKey, null);
					}
				}
			}
		}
		
		/// <summary>
		/// Holds one cached object together with the attribute map given at put time; remove uses
		/// that map to pick entries.
		/// </summary>
		internal sealed class CacheEntry : JavaLangObject
		{
			internal object @object;
			
			internal JavaUtilMap attributes;
			
			internal CacheEntry(object cachedObject, JavaUtilMap attributes)
				: base()
			{
				
				this.@object = cachedObject;
				this.attributes = attributes;
			}
			
			/// <summary>
			/// Returns true when every pair of the filter appears in this entry's attributes with
			/// an equal value, and a null filter value matches a missing key or a null value. For
			/// attributes {type=A, lang=EN}, filter {type=A} fits and {type=B} does not. Any
			/// three-pair filter fails the size check before the loop.
			/// </summary>
			internal bool fitsToAttributes(JavaUtilMap attributesKey)
			{
				if (attributesKey.size() > ((this.attributes != null) ? this.attributes.size() : 0))
				{
					return false;
				}
				
				JavaUtilIterator it = attributesKey.entrySet().iterator();
				while (it.hasNext())
				{
					JavaUtilMapEntry entry = (JavaUtilMapEntry)it.next();
					if (this.attributes == null)
					{
						return false;
					}
					object value = this.attributes.get(entry.getKey());
					if (value == null)
					{
						if (entry.getValue() != null)
						{
							return false;
						}
					}
					else if (!value.Equals(entry.getValue()))
					{
						return false;
					}
				}
				return true;
			}
		}
		
		/// <summary>
		/// A cache key in one of two modes, either a sorted list of key strings or a single
		/// combined string. Setting one mode clears the other through reset.
		/// </summary>
		internal sealed class KeyObject : JavaLangObject
		{
			private JavaUtilArrayList keyList;
			
			private string combinedKey;
			
			internal KeyObject()
				: base()
			{
				
				this.keyList = null;
				this.combinedKey = null;
			}
			
			public void setKeyElements(string[] keys)
			{
				this.reset();
				// The array is copied into a new list before sorting, so the caller's array keeps
				// its order.
				this.keyList = new JavaUtilArrayList((JavaUtilCollection)JavaUtilArrays.asList(keys));
				JavaUtilCollections.sort((JavaUtilList)this.keyList);
			}
			
			public void setCombinedKey(string key)
			{
				this.reset();
				this.combinedKey = key;
			}
			
			private void reset()
			{
				this.keyList = null;
				this.combinedKey = null;
			}
			
			/// <summary>
			/// List mode hashes the string form of the sorted list, so keys with equal sorted lists
			/// get equal hashes, as equals requires.
			/// </summary>
			public override int hashCode()
			{
				if (this.keyList != null)
				{
					return this.keyList.ToString().GetHashCode();
				}
				
				return this.combinedKey.GetHashCode();
			}
			
			public override bool equals(object obj)
			{
				if (this.keyList != null)
				{
					int equal = 0;
					if (obj != null)
					{
						if (obj == this)
						{
							equal = 1;
						}
						else if (obj is DefaultCache.KeyObject)
						{
							DefaultCache.KeyObject other = (DefaultCache.KeyObject)obj;
							// Both lists must have the same non-empty size. Two distinct keys
							// built from empty arrays never compare equal, so a get with no key
							// elements finds nothing.
							if (other.keyList != null && this.keyList != null && other.keyList.size() == this.keyList.size() && !this.keyList.isEmpty())
							{
								equal = 1;
								// Both lists are sorted, so comparing them position by position is
								// enough.
								for (int i = 0; i < this.keyList.size(); i++)
								{
									if (!JavaLangString.instancehelper_equals((string)other.keyList.get(i), this.keyList.get(i)))
									{
										equal = 0;
										break;
									}
								}
							}
						}
					}
					return equal != 0;
				}
				
				// In combined-key mode the key is compared against the other key's string, or against
				// the other object directly as a string.
				return JavaLangString.instancehelper_equals(this.combinedKey, (obj is DefaultCache.KeyObject) ? ((DefaultCache.KeyObject)obj).combinedKey : obj);
			}
		}
	}
}
