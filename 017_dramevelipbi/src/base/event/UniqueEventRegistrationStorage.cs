namespace dramevel.ip.bi.@base.@event
{
	using dramevel.ip.bi.@base.@event.impl;
	using dramevel.ip.bi.util;
	using System.Runtime.CompilerServices;
	using java.util;
	using ikvm.runtime;
	using IKVM.Attributes;
	using java;

	/// <summary>
	/// UniqueEventRegistrationStorage is an Intuitive Collection Class. It stores<br/>
	/// each EventRegistration under the key it is put with.<br/>
	/// </summary>
	public class UniqueEventRegistrationStorage : global::java.lang.Object
	{

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/HashMap<Ljava/lang/Object;Lcom/sap/ip/bi/base/event/IEventRegistration;>;")]
		private HashMap eventRegistrations;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 168, 104, 107 })]
		public UniqueEventRegistrationStorage()
		{
			this.eventRegistrations = new HashMap();
		}

		/// <summary>
		/// /// <summary>
		/// Return collection of eventRegistrations
		/// </summary>
		/// <para>
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(97)]
		[Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/base/event/IEventRegistration;>;")]
		public virtual java.util.Collection elements()
		{
			// The returned collection is a live view of the map, so later changes to the storage
			// show through it.
			return eventRegistrations.values();
		}

		/// <summary>
		/// /// <summary>
		/// return the size of the events
		/// </summary>
		/// <para>
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(47)]
		public virtual int size()
		{
			return eventRegistrations.size();
		}

		/// <summary>
		/// /// <summary>
		/// Retrieves a list of the registrations currently stored in the<br/>
		/// eventRegistrations hash table.
		/// <para>
		/// </para>
		/// </summary>
		/// <returns> an array of dramevel.ip.bi.base.event.impl.EventRegistration.</returns>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 91, 152 })]
		public virtual EventRegistration[] toArray(EventRegistration[] eventRegistrations)
		{
			// An array passed in with too few slots is replaced by a new one. The caller must use
			// the returned array and not rely on the argument.
			eventRegistrations = (EventRegistration[])(object[])(this.eventRegistrations.values().toArray((object[])eventRegistrations));
			return eventRegistrations;
		}

		/// <summary>
		/// /// <summary>
		/// Return an array of keys stored
		/// <para>
		/// </para>
		/// </summary>
		/// <para>
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 118, 147 })]
		public virtual object[] toKeyArray(object[] keys)
		{
			// As with toArray, use the returned array, because keys may be replaced if it is too
			// small.
			keys = eventRegistrations.keySet().toArray(keys);
			return keys;
		}

		/// <summary>
		/// /// <summary>
		/// Gets the IEventRegistration stored at the specified key.  If no event registration is
		/// stored at the specified key <code>null</code> will be returned.
		/// <para>
		/// </para>
		/// 
		/// </para>
		/// </summary>
		/// <param name="key"> the key for which to retrieve the IEventRegistration.
		/// <para>
		/// </para>
		/// </param>
		/// <returns> the IEventRegistration stored at the specified key or null if no event<br/>
		/// registration is stored at the specified key.
		/// <para>
		/// </para>
		/// </returns>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(88)]
		public virtual IEventRegistration getElement(object key)
		{
			return (IEventRegistration)eventRegistrations.get(key);
		}

		/// <summary>
		/// /// <summary>
		/// Removes the IEventRegistration stored at the specified key.  If no event registration is
		/// stored at the specified key <code>null</code> will be returned.
		/// <para>
		/// </para>
		/// 
		/// </para>
		/// </summary>
		/// <param name="key"> the key for which to retrieve the IEventRegistration.
		/// <para>
		/// </para>
		/// </param>
		/// <returns> the IEventRegistration stored at the specified key or null if no event<br/>
		/// registration is stored at the specified key.
		/// <para>
		/// </para>
		/// </returns>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(233)]
		public virtual IEventRegistration removeKey(object key)
		{
			return (IEventRegistration)eventRegistrations.remove(key);
		}

		/// <summary>
		/// /// <summary>
		/// Constructs the event storage facility to contain a initial set of event registrations.<br/>
		/// </para>
		/// </summary>
		/// <param name="initialSize"> the number of events to initially store.
		/// <para>
		/// </para>
		/// </param>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 177, 104, 113 })]
		public UniqueEventRegistrationStorage(int initialSize)
		{
			// The requested size is first converted by calculateHashMapSize before the map is
			// created with it.
			this.eventRegistrations = new HashMap(CollectionUtils.calculateHashMapSize(initialSize));
		}

		/// <summary>
		/// /// <summary>
		/// return whether events is empty or not
		/// </summary>
		/// <para>
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(57)]
		public virtual bool isEmpty()
		{
			return eventRegistrations.isEmpty();
		}

		/// <summary>
		/// /// <summary>
		/// return whether the storage contains a element with the provided key.
		/// </summary>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(67)]
		public virtual bool containsKey(object key)
		{
			return eventRegistrations.containsKey(key);
		}

		/// <summary>
		/// /// <summary>
		/// return whether the storage contains a not-<code>null</code> element with the<br/>
		/// provided value.
		/// <para>
		/// </para>
		/// </summary>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(77)]
		public virtual bool containsValue(EventRegistration eventRegistration)
		{
			return eventRegistrations.containsValue(eventRegistration);
		}

		/// <summary>
		/// /// <summary>
		/// Returns the elements keys.
		/// <para>
		/// 
		/// </para>
		/// </para>
		/// </summary>
		/// <returns> a collection of the elements keys.
		/// <para>
		/// </para>
		/// </returns>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(106)]
		[Signature("()Ljava/util/Collection<Ljava/lang/Object;>;")]
		public virtual java.util.Collection keys()
		{
			// The key set is a live view of the map, so removing a key from it also removes the
			// registration.
			return eventRegistrations.keySet();
		}

		/// <summary>
		/// /// <summary>
		/// This method creates an EventRegistrationEnumeration and uses<br/>
		/// the elements of the the Hashtable as the backing for the<br/>
		/// enumeration.
		/// </para>
		/// </summary>
		/// <returns> an EventRegistrationEnumeration containing an Hashtable
		/// <para>
		/// 
		/// </para>
		/// </returns>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 65, 135 })]
		public virtual EventRegistrationEnumeration eventRegistrationEnumeration()
		{
			EventRegistrationEnumeration tHashtableEnumeration = new EventRegistrationEnumeration(this);
			return tHashtableEnumeration;
		}

		/// <summary>
		/// /// <summary>
		/// /// <summary>
		/// Retrieves a list of the registrations currently stored in the<br/>
		/// eventRegistrations hash table.
		/// </para>
		/// </para>
		/// </summary>
		/// <returns> an array of dramevel.ip.bi.base.event.impl.EventRegistration.</returns>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 76, 103, 135 })]
		public virtual EventRegistration[] toArray()
		{
			int size = this.size();
			// The array is sized to the current count so that toArray can fill it in place.
			EventRegistration[] eventRegistrations = new EventRegistration[size];
			return toArray(eventRegistrations);
		}

		/// <summary>
		/// /// <summary>
		/// Return an array of keys stored
		/// </para>
		/// </summary>
		/// <returns> an array of the stored keys.</returns>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 102, 103, 135 })]
		public virtual object[] toKeyArray()
		{
			int size = this.size();
			object[] keys = new object[size];
			return toKeyArray(keys);
		}

		/// <summary>
		/// /// <summary>
		/// Method to put elements in the internal array
		/// <para>
		/// 
		/// </para>
		/// </para>
		/// </summary>
		/// <returns> null when no event is replaced by new event
		/// <para>
		/// 
		/// </para>
		/// </returns>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 70, 102, 176 })]
		public virtual IEventRegistration putElement(object key, IEventRegistration eventRegistration)
		{
			// Null registrations are refused, so getElement returning null always means the key is
			// absent.
			if (eventRegistration == null)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.NullPointerException("EventRegistration to store is null."));
			}
			// A second put with an existing key replaces the old registration and returns it.
			// Otherwise the result is null.
			return (IEventRegistration)eventRegistrations.put(key, eventRegistration);
		}

		/// <summary>
		/// /// <summary>
		/// This method places all of the events currently stored in the<br/>
		/// passed UniqueEventRegistrationStorage into this object's storage.
		/// <para>
		/// </para>
		/// </para>
		/// </summary>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 84, 113 })]
		public virtual void putStorage(UniqueEventRegistrationStorage eventRegistrationStorage)
		{
			// Keys already held here are overwritten by the entries from the other storage.
			eventRegistrations.putAll(eventRegistrationStorage.eventRegistrations);
		}

		/// <summary>
		/// /// <summary>
		/// This method removes event from the internal hash. It iterates through<br/>
		/// the list of events, compares them with equals and if they match then removes.
		/// <para>
		/// </para>
		/// </para>
		/// </summary>
		/// <returns> true if the event is removed<br/>
		/// <para>
		/// </para>
		/// </returns>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 94, 130, 108, 136, 115, 138, 109, 137, 226, 58, 235, 74 })]
		public virtual bool removeElements(EventRegistration eventRegistration)
		{
			int removed = 0;
			// The keys are copied first, so entries can be removed inside the loop without
			// changing the collection being iterated.
			object[] keys = new object[size()];
			keys = toKeyArray(keys);
			{
				foreach (object key in keys)
				{
					IEventRegistration tmpEventRegistration = getElement(key);
					// Every stored value is non-null because putElement rejects null, so calling
					// Equals on it cannot fail. Equal registrations under several keys are all
					// removed.
					if (tmpEventRegistration.Equals(eventRegistration))
					{
						removeKey(key);
						removed = 1;
					}
				}
			}
			// The result is true if at least one entry was removed.
			return ((removed != 0) ? 1 : 0) != 0;
		}

		/// <summary>
		/// /// <summary>
		/// Removes in one shot all the events from the internal array.
		/// <para>
		/// 
		/// </para>
		/// </para>
		/// </summary>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 127, 107 })]
		public virtual void clear()
		{
			eventRegistrations.clear();
		}

		/// <summary>
		/// return a String representation of the storage
		/// </summary>
		/// <para>
		/// </para>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 137, 139, 98, 113, 101, 103, 110, 102, 99, 101, 254, 58, 232, 74 })]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			string lineSeparator = global::java.lang.System2.getProperty("line.separator");
			string result = null;
			// The order of entries follows the map's iteration order, which is not insertion
			// order.
			global::java.util.Iterator events = eventRegistrations.keySet().iterator();
			while (events.hasNext())
			{
				object o = events.next();
				string currentEventString = getElement(o).ToString();
				if (result == null)
				{
					result = currentEventString;
				}
				else
				{
					// A line separator is added only between entries, so there is none after the
					// last one.
					result = new global::java.lang.StringBuilder(global::java.lang.String.valueOf(result)).append(lineSeparator).append(currentEventString).ToString();
				}
			}
			// An empty storage returns null, not an empty string.
			return result;
		}
	}
}
