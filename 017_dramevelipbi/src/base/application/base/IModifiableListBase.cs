/*
 * Implementation-side contract for the modifiable list. It adds a lock setter, flags for raising
 * and queuing events, two setup overloads that bind the list to a session anchor, capacity and
 * sorter control, and a getter for a java.util.List. Because it is also an event listener, a
 * destructible and a session-bound object, one instance can react to events, release what it holds
 * and belong to a session.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.application.@base
{
	[Signature("<E:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/base/application/base/IModifiableList<TE;>;Lcom/sap/ip/bi/base/event/IEventSourceBase;Lcom/sap/ip/bi/base/event/IEventListener;Lcom/sap/ip/bi/base/application/base/impl/IDestructible;Lcom/sap/ip/bi/base/service/session/ISessionBoundObject;")]
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.base.IModifiableList",
		"dramevel.ip.bi.base.event.IEventSourceBase",
		"dramevel.ip.bi.base.event.IEventListener",
		"dramevel.ip.bi.base.application.base.impl.IDestructible",
		"dramevel.ip.bi.base.service.session.ISessionBoundObject"})]
	public interface IModifiableListBase : IModifiableList, global::java.util.List, global::java.util.Collection, global::java.lang.Iterable, IUnmodifiableList, IEventSource, IEventSourceBase, IEventListener, IDestructible, ISessionBoundObject
	{
		void setLocked(bool b);

		// The two setup overloads both take the session anchor first, followed by either an int or
		// a java.util.List of elements.
		void setup(ISessionAnchor isa, int i);

		[Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/util/List<TE;>;)V")]
		void setup(ISessionAnchor isa, global::java.util.List l);

		void ensureCapacity(int i);

		void setObjectSorter(ObjectSorter os);

		// Raising and queuing events are set through separate setters, so the two flags can be
		// changed independently.
		void setRaiseEvents(bool b);

		// The element type E of the returned list is recorded only in the Signature attribute.
		[Signature("()Ljava/util/List<TE;>;")]
		global::java.util.List getList();

		bool getRaiseEvents();

		void setQueueEvents(bool b);
	}
}
