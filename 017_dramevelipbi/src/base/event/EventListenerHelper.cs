/*
 * Routes each incoming event to a handler method on the wrapped listener, chosen by reflection
 * from the event's type, and tracks the event sources the listener is registered with so they can
 * all be unregistered together. onEvent first tries caches keyed by listener class and event type.
 * It then walks the event type's parent chain, deriving a handler name for each type, and falls
 * back to the default handler when no type matches. SourceRegistration pairs are compared by
 * reference, so adding the same type/source pair twice keeps one entry.
 */
using System;
using java;

namespace dramevel.ip.bi.@base.@event
{
	
	public sealed class EventListenerHelper : java.lang.Object
	{
		/// <summary>
		/// Shared by every helper instance, so it is guarded by lock; it maps
		/// "listenerClassName:eventType" keys to resolved method names.
		/// </summary>
		private static java.util.Map eventMethodNameMap = new java.util.HashMap();

		
		/// <summary>
		/// Handler name a caller can pass as defaultEventHandler; it is used when no type-specific
		/// handler is found.
		/// </summary>
		public const string DEFAULT_EVENT_HANDLER = "doOnEvent";

		
		private const string EVENT_HANDLER_PREFIX = "on";

		
		private const string EVENT_HANDLER_SUFFIX = "Event";

		
		private IEventListener eventListener;

		
		private string defaultEventHandler;

		
		/// <summary>
		/// Holds a (type, source) pair for each addEventSource call; destroy unregisters the
		/// listener from each one.
		/// </summary>
		private java.util.Set sourceRegistrations;

		
		/// <summary>
		/// Per-instance cache from the same "class:type" key to the resolved Method, so a repeated
		/// event type costs one map lookup.
		/// </summary>
		private java.util.Map eventMethodMap;

		
		/// <summary>
		/// Per-instance cache from an event type string to the handler name derived from it.
		/// </summary>
		private java.util.Map methodNameMap;

		
		/// <summary>
		/// Per-instance cache from a handler name to its Method, which saves a reflection lookup
		/// when a parent type was already resolved.
		/// </summary>
		private java.util.Map methodMap;

		
		/// <summary>
		/// Resolved lazily on the first event that finds no type-specific handler, then reused.
		/// </summary>
		private java.lang.reflect.Method defaultMethod;

		
		public static void eoe()
		{
		}

		public EventListenerHelper(IEventListener eventListener, string defaultEventHandler) : base()
		{
			
			this.eventListener = eventListener;
			this.defaultEventHandler = defaultEventHandler;
			this.sourceRegistrations = new java.util.HashSet();
			return;
		}

		/// <summary>
		/// Only records the pair. Registering the listener on the source itself happens elsewhere,
		/// and a pair already present is not added again.
		/// </summary>
		public void addEventSource(EventType eventType, IEventSource source)
		{
			EventListenerHelper.SourceRegistration sourceRegistration = new EventListenerHelper.SourceRegistration(this, eventType, source);
			this.sourceRegistrations.add(sourceRegistration);
			return;
		}

		/// <summary>
		/// A new registration with the same type and source objects equals the stored one, so this
		/// removes it.
		/// </summary>
		public void removeEventSource(EventType eventType, IEventSource source)
		{
			EventListenerHelper.SourceRegistration sourceRegistration = new EventListenerHelper.SourceRegistration(this, eventType, source);
			this.sourceRegistrations.remove(sourceRegistration);
			return;
		}

		/// <summary>
		/// Copies the set into an array before iterating, then unregisters the listener from every
		/// recorded source for its type and clears the fields.
		/// </summary>
		public void destroy()
		{
			EventListenerHelper.SourceRegistration[] registrations = new EventListenerHelper.SourceRegistration[this.sourceRegistrations.size()];
			registrations = ((EventListenerHelper.SourceRegistration[])(EventListenerHelper.SourceRegistration[])this.sourceRegistrations.toArray(registrations));
			EventListenerHelper.SourceRegistration[] array = registrations;
			int length = array.Length;
			for (int i = 0; i < length; i++)
			{
				EventListenerHelper.SourceRegistration sourceRegistration = array[i];
				IEventSource eventSource = sourceRegistration.getEventSource();
				EventType type = sourceRegistration.getType();
				eventSource.unregisterEventListener(type, this.eventListener);
			}
			this.defaultEventHandler = null;
			this.eventListener = (IEventListener) null;
			this.sourceRegistrations = (java.util.Set) null;
			return;
		}

		/// <summary>
		/// Lookup order: instance method cache, then the shared name cache, then the type/parent
		/// walk, then the default handler. Each success fills the caches it missed, so the next
		/// event of that type hits the first cache.
		/// </summary>
		public void onEvent(IEvent @event)
		{
			string eventHandlerName = null;
			
			try
			{
				EventType type = @event.getType();
				int handled = 0;
				java.lang.reflect.Method method = null;
			
				// With a listener class "a.b.L" and type "X", the key is "a.b.L:X".
				dramevel.ip.bi.util.builder.bi.BiStringBuilder eventMethodKeyBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(typeof(EventListenerHelper));
				eventMethodKeyBuilder.append(((java.lang.Object)this.eventListener).getClass().getName());
				eventMethodKeyBuilder.append(":");
				eventMethodKeyBuilder.append(((java.lang.Object)type).ToString());
				string eventMethodKey = eventMethodKeyBuilder.resolveAndRelease();

				
				// A freshly created map is empty, so the lookup is skipped on the first event.
				if (this.eventMethodMap == null)
				{
					this.eventMethodMap = new java.util.HashMap();
				}
				else
				{
					method = (java.lang.reflect.Method)this.eventMethodMap.get(eventMethodKey);
				}

				if (method != null)
				{
					dramevel.ip.bi.util.MethodInvoker.callMethod((java.lang.Object) this.eventListener, method, (java.lang.Object) @event);
					return;
				}
				string methodName = null;
				
				// Another helper for the same listener class may already have resolved the name;
				// only the name is shared, and the Method is fetched for this listener.
				lock (eventMethodNameMap)
				{
					if (eventMethodNameMap.containsKey(eventMethodKey))
					{
						methodName = (string) eventMethodNameMap.get(eventMethodKey);
					}
				}

				if (methodName != null)
				{
					method = dramevel.ip.bi.util.MethodInvoker.getMethod((java.lang.Object) this.eventListener, methodName, typeof(IEvent));

					if (method != null)
					{
						dramevel.ip.bi.util.MethodInvoker.callMethod((java.lang.Object) this.eventListener, method, (java.lang.Object) @event);
						// Stores the Method locally so the next event of this type returns at the
						// instance-cache check.
						if (!this.eventMethodMap.containsKey(eventMethodKey))
						{
							this.eventMethodMap.put(eventMethodKey, method);
						}
						return;
					}
				}
				
				// Tries the event type, then each parent in turn, until a listener method named
				// after one of them takes an IEvent.
				do
				{
					string eventTypeString = type.ToString();
					methodName = null;

					if (this.methodNameMap == null)
					{
						this.methodNameMap = new java.util.HashMap();
					}
					else
					{
						methodName = (string) this.methodNameMap.get(eventTypeString);
					}

					// The name is derived from the type string using the "on" prefix and "Event"
					// suffix, then cached by type string.
					if (methodName == null)
					{
						methodName = dramevel.ip.bi.util.MethodInvoker.convertToMethodName(eventTypeString, EVENT_HANDLER_PREFIX, EVENT_HANDLER_SUFFIX);
						this.methodNameMap.put(eventTypeString, methodName);
					}

					eventHandlerName = methodName;

					if (this.methodMap == null)
					{
						this.methodMap = new java.util.HashMap();
					}
					else
					{
						method = (java.lang.reflect.Method) this.methodMap.get(methodName);
					}

					// Not cached yet, so the method is looked up by reflection on the listener's
					// class.
					if (method == null)
					{
						method = dramevel.ip.bi.util.MethodInvoker.getMethod((java.lang.Object) this.eventListener, methodName, typeof(IEvent));
					}

					// Caches the method under the original event's key, not the parent's, so a
					// later event of the same type skips the walk.
					if (method != null)
					{
						this.methodMap.put(methodName, method);
						if (!this.eventMethodMap.containsKey(eventMethodKey))
						{
							this.eventMethodMap.put(eventMethodKey, method);
						}

						lock (eventMethodNameMap)
						{
							if (!eventMethodNameMap.containsKey(eventMethodKey))
							{
								eventMethodNameMap.put(eventMethodKey, method.getName());
							}
						}

						dramevel.ip.bi.util.MethodInvoker.callMethod((java.lang.Object) this.eventListener, method, (java.lang.Object) @event);
						handled = 1;
						break;
					}

					// getParent returning null ends the walk with handled still 0.
					type = type.getParent();
				}
				while (type != null);

				// No type in the chain matched, so the default handler is used and cached under
				// this key like a normal match.
				if (handled == 0)
				{
					eventHandlerName = this.defaultEventHandler;

					if (this.defaultMethod == null)
					{
						this.defaultMethod = dramevel.ip.bi.util.MethodInvoker.getMethod((java.lang.Object) this.eventListener, this.defaultEventHandler, typeof(IEvent));
					}

					if (!this.eventMethodMap.containsKey(eventMethodKey))
					{
						this.eventMethodMap.put(eventMethodKey, this.defaultMethod);
					}

					lock (eventMethodNameMap)
					{
						if (!eventMethodNameMap.containsKey(eventMethodKey))
						{
							eventMethodNameMap.put(eventMethodKey, this.defaultMethod.getName());
						}
					}

					dramevel.ip.bi.util.MethodInvoker.callMethod((java.lang.Object) this.eventListener, this.defaultMethod, (java.lang.Object) @event);
				}
			}
			catch (java.lang.VirtualMachineError)
			{
				// Errors, thread death and unchecked exceptions pass through unchanged; only
				// checked exceptions are wrapped below.
				throw;
			}
			catch (java.lang.ThreadDeath)
			{
				throw;
			}
			catch (java.lang.RuntimeException)
			{
				throw;
			}
			catch (java.lang.Exception inner)
			{
				// eventHandlerName holds the last name tried, or the default handler's name, so
				// the message names the handler involved.
				throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(typeof(EventListenerHelper), "EventListenerHelper_0002", new object[] { eventHandlerName }, inner);
			}
		}

		public override string ToString()
		{
			// Yields "Listener: <listener>\nDefault handler: <name>".
			string result = ((java.lang.StringBuilder)((java.lang.StringBuilder)((java.lang.StringBuilder)((java.lang.StringBuilder)(new java.lang.StringBuilder("Listener: ")).append(((java.lang.Object)this.eventListener).ToString())).append("\n")).append("Default handler: ")).append(this.defaultEventHandler)).ToString();
			return result;
		}

		
		
		internal sealed class SourceRegistration : java.lang.Object
		{
			private EventType type;

			private IEventSource eventSource;

			
			internal EventListenerHelper owner;

			public IEventSource getEventSource()
			{
				return this.eventSource;
			}

			public EventType getType()
			{
				return this.type;
			}

			public SourceRegistration(EventListenerHelper owner, EventType type, IEventSource eventSource) : base()
			{
				 this.owner = owner;
				this.type = type;
				this.eventSource = eventSource;
				return;
			}

			/// <summary>
			/// Compares type and source by reference only; owner plays no part in equality.
			/// </summary>
			public override bool equals(object o)
			{
				if (!(o is EventListenerHelper.SourceRegistration))
				{
					return false;
				}
				EventListenerHelper.SourceRegistration other = (EventListenerHelper.SourceRegistration)o;
				if (((object)this.type == (object)other.type) && ((object)this.eventSource == (object)other.eventSource))
				{
					return true;
				}
				return false;
			}

			public override int hashCode()
			{
				// With a source hash of 5 and a type hash of 2: 37*17+5 = 634, then 37*634+2 =
				// 23460.
				int result = 17;
				result = 37 * result + ((java.lang.Object)this.eventSource).GetHashCode();
				result = 37 * result + ((java.lang.Object)this.type).GetHashCode();
				return result;
			}

			public override string ToString()
			{
				string result = ((java.lang.StringBuilder)((java.lang.StringBuilder)((java.lang.StringBuilder)((java.lang.StringBuilder)(new java.lang.StringBuilder("Type: ")).append((object)this.type)).append("\n")).append("Source: ")).append(((java.lang.Object)this.eventSource).ToString())).append("\n").ToString();
				return result;
			}
		}
	}
}
