/*
 * An abstract base for RFC proxies. Subclasses supply the applicability check, initialization,
 * function, structure and table creation, and teardown. The base class keeps a registry of
 * function listeners, stored in two lists. One list counts each registration, and the other holds
 * each distinct listener once. The distinct list is exposed only through a read-only view. The
 * session anchor and statistic manager are held in fields that the code only sets and returns.
 */
using System;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;


#pragma warning disable 1591

namespace dramevel.ip.bi.@base.application.service.rfcproxy.@base
{
	
	public abstract class RfcProxy : global::java.lang.Object, IRfcProxyBase, IRfcProxy, IObjectTypeSupport, ISessionBoundObject
	{
		
		/// <summary>
		/// This is the read-only view returned by getFunctionListener. It starts as the shared
		/// empty list, so callers get an empty list rather than null before the first listener is
		/// added.
		/// </summary>
		private global::java.util.List unmodifiableUniqueListeners;
		
		/// <summary>
		/// Holds every registration, including repeated ones, so removals can be counted. It stays
		/// null until the first add, and the remove method checks for that null.
		/// </summary>
		private global::java.util.List listeners;
		
		/// <summary>
		/// Holds each listener once, in the order it was first added. It is created together with
		/// listeners.
		/// </summary>
		private global::java.util.List uniqueListeners;
		
		private ISessionAnchor m_application;
		
		private global::dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase statisticManager;
		
		public abstract bool isApplicable(IObjectDescription description);

		public abstract void initialization(IObjectDescription description);

		public abstract IObjectDescription getObjectDescription();

		public abstract bool hasFunction(string functionName);

		public abstract IRfcFunction createFunction(string functionName);

		public abstract IRfcFunction createFunctionWithGracefulFailure(string functionName);

		public abstract IRfcFunction createFunctionWithoutGracefulFailure(string functionName);

		public abstract IRfcStructure createStructure(string structureName);

		public abstract IRfcTable createTable(string tableName);

		public abstract void destroy();

		public RfcProxy() : base()
		{
			this.unmodifiableUniqueListeners = global::java.util.Collections.EMPTY_LIST;
		}
		
		public void addFunctionListener(IRfcFunctionListener listener)
		{
			if (this.listeners == null)
			{
				// The lists are created lazily on the first add. The view must be rebuilt over the
				// new uniqueListeners, because the initial empty view does not track it.
				this.listeners = new global::java.util.ArrayList(3);
				this.uniqueListeners = new global::java.util.ArrayList(3);
				this.unmodifiableUniqueListeners = global::java.util.Collections.unmodifiableList(this.uniqueListeners);
			}
			// For example, adding A twice gives listeners [A, A] but uniqueListeners [A].
			this.listeners.add(listener);
			if (!this.uniqueListeners.contains(listener))
			{
				this.uniqueListeners.add(listener);
			}
		}
		
		public void removeFunctionListener(IRfcFunctionListener listener)
		{
			if (this.listeners != null)
			{
				// Removes a single registration. A listener leaves the distinct list only when no
				// registrations remain. From [A, A], the first remove leaves [A] and A stays
				// listed; the second remove drops A from both lists.
				this.listeners.remove(listener);
				if (!this.listeners.contains(listener))
				{
					this.uniqueListeners.remove(listener);
				}
			}
		}
		
		public global::java.util.List getFunctionListener()
		{
			// After the first add, this view reflects later adds and removes, but callers cannot
			// modify it.
			return this.unmodifiableUniqueListeners;
		}
		
		public virtual ISessionAnchor getSessionAnchor()
		{
			return this.m_application;
		}
		
		public virtual void setSessionAnchor(ISessionAnchor sessionAnchor)
		{
			this.m_application = sessionAnchor;
		}
		
		public virtual void setStatisticManager(IStatisticManagerBase mgr)
		{
			this.statisticManager = mgr;
		}
		
		public virtual IStatisticManagerBase getStatisticManager()
		{
			return this.statisticManager;
		}
	}
}
