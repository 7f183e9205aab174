/*
 * Extends the basic service with properties access, statistic recording and a message manager that
 * is built on first use, all taken from the owning application. setupService first lets the parent
 * bind the session anchor and store the description. It then takes the application's properties
 * and statistic manager. When the description carries extended properties, it replaces the
 * properties access with a combined one built on that anchor. getProperties and the statistic
 * helpers read the fields filled there, so setupService must run before them. destroy clears the
 * three fields and then runs the parent teardown.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.@base.application.environment.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.statistic;

namespace dramevel.ip.bi.@base.application.service.@base
{
	/// <summary>
	/// Basic service implementing <seealso cref="IService"/> interface.
	/// </summary>
	[Signature("<S::Lcom/sap/ip/bi/base/application/service/IService;>Lcom/sap/ip/bi/base/application/service/base/BaseServiceAlpha<TS;>;Lcom/sap/ip/bi/base/application/environment/IPropertiesProvider;")]
	[Implements(new string[] { "dramevel.ip.bi.base.application.environment.IPropertiesProvider" })]
	public abstract class BaseService : BaseServiceAlpha, dramevel.ip.bi.@base.application.environment.IPropertiesProvider
	{
		// Set in setupService. It stays null when no application is given and the description has
		// no extended properties.
		private IPropertiesAccess propertiesAccess;
		// Assigned only from a non-null application. The statistic helpers below dereference it,
		// so they need a service that was set up with an application and not yet destroyed.
		private IStatisticManagerBase statisticManager;
		private IMessageManagerBase messageManager;

		[MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicationBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
		public override void setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, IApplicationBase application, IServiceResourceDescription systemDescription)
		{
			// The parent call must come first, because it binds the session anchor that
			// getSessionAnchor returns further down.
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);

			if (application != null)
			{
				propertiesAccess = application.getProperties();
				statisticManager = application.getStatisticManagerBase();
			}

			Map propertiesExt = null;

			if (serviceDescription != null)
			{
				propertiesExt = serviceDescription.getPropertiesExt();
			}

			if (propertiesExt != null)
			{
				// The combined access is built over the previous value. That value is still null
				// here when no application was passed.
				propertiesAccess = GenericPropertiesAccess.createGenericPropertiesAccess(getSessionAnchor(), propertiesAccess, propertiesExt);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseService() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<TS;>;Lcom/sap/ip/bi/base/application/IApplicationBase;)V")]
		public BaseService(IServiceDescription serviceDescription, IApplicationBase application)
		{
			// The application must be non-null, because its service manager is read before setup.
			setupService(serviceDescription, application.getServiceManager(), application, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<TS;>;Lcom/sap/ip/bi/base/application/service/IServiceManagement;)V")]
		public BaseService(IServiceDescription serviceDescription, IServiceManagement serviceManagement)
		{
			// With no application, statisticManager stays null and getMessageManagerBase returns
			// null.
			setupService(serviceDescription, serviceManagement, null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			// Because these are cleared while the application reference in the parent stays set, a
			// later getMessageManagerBase call builds a fresh manager.
			statisticManager = null;
			propertiesAccess = null;
			messageManager = null;

			base.destroy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void releaseService(object owner)
		{
			((IServiceManagement)getApplication()).releaseService(this, owner);
		}

		public override object getProperty(string propertyName)
		{
			return null;
		}

		public override Properties getCachedProperties()
		{
			return null;
		}

		public override Properties getAllProperties(bool putIntoCache)
		{
			return null;
		}

		// Sealed, so every subclass reports the access chosen in setupService.
		public sealed override IPropertiesAccess getProperties()
		{
			return propertiesAccess;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMessageManagerBase getMessageManagerBase()
		{
			IApplicationBase na = getApplication();

			// Created once and cached. For example, the first call with an application creates the
			// wrapper, and later calls return that same instance until destroy clears it. Without
			// an application the result is null.
			if (na != null && messageManager == null)
			{
				messageManager = new dramevel.ip.bi.@base.application.message.impl.MessageManager(na.getMessageManagerBase(), (IApplication)na);
			}

			return messageManager;
		}

		/// <summary>
		/// Starts a statistic step for an event described by <tt>eventType</tt>.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal IStatisticEvent startStatisticEvent(StatisticEventType eventType)
		{
			return statisticManager.startEvent(eventType);
		}

		/// <summary>
		/// Starts a statistic profiling event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal IStatisticEvent startProfilingEvent(string eventText)
		{
			return statisticManager.startProfilingEvent(eventText);
		}

		/// <summary>
		/// Stops a statistic event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void endStatisticEvent(IStatisticEvent @event)
		{
			statisticManager.endEvent(@event);
		}

		/// <summary>
		/// Creates a special statistic handle to the actual service step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal IStatisticHandle getStatisticHandle(StatisticHandleType handleType, int handleNumber)
		{
			// The handle comes from the statistic manager's current application step, not from an
			// event started through this class.
			return statisticManager.getApplicationStep().getHandle(handleType, handleNumber);
		}
	}
}
