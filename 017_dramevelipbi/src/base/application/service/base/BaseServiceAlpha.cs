/*
 * Holds the state that every service shares: its description, application, service manager,
 * resource description, a list of owners, and the variable processor and container it is tied to.
 * setupService resolves the session anchor and stores the references. postInitialization runs
 * after all services are set up. For a service with variables, it wires the service to a processor
 * and container, can restore variable state from a DOM reader, and subscribes the service to
 * processor events. destroy undoes that wiring and clears the owner list, which also marks the
 * object as destroyed. Subclasses supply properties, the message manager and lifecycle checks
 * through the abstract members.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using ikvm.runtime;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.message.impl;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.session.impl;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.@base.application.service.@base
{
	/// <summary>
	/// Basic service implementing <seealso cref="IService"/> interface.
	/// </summary>
	[Signature("<S::Lcom/sap/ip/bi/base/application/service/IService;>Lcom/sap/ip/bi/base/service/session/impl/AbstractSessionBoundObject;Lcom/sap/ip/bi/base/application/service/IServiceBaseSetup;Lcom/sap/ip/bi/base/application/environment/IPropertiesProvider;")]
	[Implements(new string[] { "dramevel.ip.bi.base.application.service.IServiceBaseSetup", "dramevel.ip.bi.base.application.environment.IPropertiesProvider" })]
	public abstract class BaseServiceAlpha : AbstractSessionBoundObject, IServiceBaseSetup, IServiceBase, IService, ISessionBoundObject, dramevel.ip.bi.@base.application.environment.IPropertiesProvider
	{
		// Objects that currently hold this service. Null owners are skipped and duplicates are
		// kept. destroy sets the list to null, after which unregisterOwner does nothing and
		// countRegisteredOwners returns 0.
		[Signature("Ljava/util/List<Ljava/lang/Object;>;")]
		private java.util.List owners;

		/// <summary>
		/// Service Description
		/// </summary>
		[Signature("Lcom/sap/ip/bi/base/application/service/IServiceDescription<TS;>;")]
		private IServiceDescription serviceDescription;
		private IApplicationBase application;
		private IServiceResourceDescription systemDescription;
		private IServiceManagement serviceManager;
		// Processor chosen in postInitialization. destroy uses it to unsubscribe and deregister
		// this service.
		private IVariableProcessor variableProcessor;
		// Variable container read from the service description in postInitialization. When set, it
		// is what getVariableProcessor returns.
		private IVariableContainerBase initialContainer;
		[HideFromReflection]
		public abstract IMessageManagerBase getMessageManagerBase();
		[HideFromReflection]
		public abstract IPropertiesAccess getProperties();
		[HideFromReflection]
		public abstract bool isApplicable();
		[HideFromReflection]
		public abstract void initialization();
		[HideFromReflection]
		public abstract void releaseService(object p0);
		[HideFromReflection]
		public abstract bool isShareable();
		[HideFromReflection]
		public abstract object getProperty(string p0);
		[HideFromReflection]
		public abstract java.util.Properties getCachedProperties();
		[HideFromReflection]
		public abstract java.util.Properties getAllProperties(bool p0);

		[MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicationBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
		public virtual void setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, IApplicationBase application, IServiceResourceDescription systemDescription)
		{
			// The anchor comes from the description first and from the service management
			// otherwise. serviceManagement must therefore be non-null whenever the description has
			// no anchor.
			ISessionAnchor a = null;

			if (serviceDescription != null)
			{
				a = serviceDescription.getSessionAnchor();
			}

			if (a == null)
			{
				a = serviceManagement.getSessionAnchor();

				// The fallback anchor is also set on the description, so both objects share one
				// session.
				if (serviceDescription != null && (object)serviceDescription is AbstractSessionBoundObject)
				{
					((AbstractSessionBoundObject)(object)serviceDescription).setSessionAnchor(a);
				}
			}

			// Binds this object to the resolved anchor through the session-bound base class.
			setup(a);

			this.serviceDescription = serviceDescription;
			this.application = application;
			this.systemDescription = systemDescription;
			this.serviceManager = serviceManagement;
		}

		public virtual IApplicationBase getApplication()
		{
			return this.application;
		}

		/// <summary>
		/// Returns the object of the service description. The concrete subclasses of SI will specify the 
		/// type of the service description. 
		/// 
		/// @return service description
		/// </summary>
		[Signature("()Lcom/sap/ip/bi/base/application/service/IServiceDescription<+TS;>;")]
		public virtual IServiceDescription getServiceDescription()
		{
			return serviceDescription;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IVariableProcessor getVariableProcessor()
		{
			// Only services implementing IServiceWithVariablesBase have a processor; any other
			// service gets an ApplicationProgramErrorException. When a container is present it
			// takes precedence over the processor, so after postInitialization this may return the
			// container.
			if (this is IServiceWithVariablesBase)
			{
				IVariableProcessor a = (IVariableProcessor)((initialContainer != null) ? ((object)initialContainer) : variableProcessor);

				return a as IVariableProcessor;
			}

			throw new ApplicationProgramErrorException("Not a Variable Requestor Service!");
		}

		protected internal virtual void afterSetup()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseServiceAlpha() : base()
		{
			// Starts with room for ten owners; the list grows as needed.
			owners = new ArrayList(10);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Lcom/sap/ip/bi/base/application/service/IServiceDescription<TS;>;)V")]
		public BaseServiceAlpha(ISessionAnchor session, IServiceDescription serviceDescription)
		{
			owners = new ArrayList(10);
			// No service management is passed, so the description itself must carry a session
			// anchor for setupService to succeed.
			setupService(serviceDescription, null, null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<TS;>;)V")]
		public BaseServiceAlpha(IServiceDescription serviceDescription)
		{
			owners = new ArrayList(10);
			setupService(serviceDescription, null, null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public virtual IApplicationBase getApplicationBase()
		{
			return getApplication();
		}

		protected internal virtual IServiceManagement getServiceManager()
		{
			return serviceManager;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IMessageManager getMessageManager()
		{
			return getMessageManagerBase();
		}

		/// <summary>
		/// Releases the service because the owner no longer needs it.
		/// The service will be destroyed if it's not shareable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void destroy()
		{
			// owners is null only after an earlier destroy, so a second call returns here without
			// touching the processor again.
			if (owners == null)
			{
				return;
			}

			// unregister service as listener at processor
			if (variableProcessor != null && this is IVariableRequestorBase)
			{
				if (this is dramevel.ip.bi.@base.@event.IEventListener)
				{
					// These two subscriptions mirror the ones postInitialization makes, keyed by
					// the same event identifiers.
					variableProcessor.unregisterEventListener(IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION, (dramevel.ip.bi.@base.@event.IEventListener)(object)this);
					variableProcessor.unregisterEventListener(IVariableProcessor.VARIABLE_CHANGE, (dramevel.ip.bi.@base.@event.IEventListener)(object)this);
				}

				// disregister service via its interface from processor, if supported
				if (variableProcessor is IExternalVariableContainer)
				{
					IExternalVariableContainer ip = (IExternalVariableContainer)(object)variableProcessor;
					ip.notifyRemovalOfVariableRequestor((IServiceWithVariablesBase)(object)this);
				}

				// Empty variable requestor if service is it
				if (variableProcessor.getServiceDescription() is IVariableProcessorServiceDescriptionAbstract)
				{
					IVariableProcessorServiceDescriptionAbstract psd = (IVariableProcessorServiceDescriptionAbstract)(object)variableProcessor.getServiceDescription();
					IVariableRequestor vr = psd.getVariableRequestor();

					// The processor's description points back to its requestor. It is cleared only
					// when that requestor is this instance, which leaves other requestors
					// untouched.
					if (this == vr)
					{
						psd.setVariableRequestor(null);
					}
				}
			}

			// disregister service from variable container
			if (initialContainer != null && variableProcessor != initialContainer && initialContainer is IVariableContainer)
			{
				// These are the same three conditions used when the processor was added in
				// postInitialization, so only a processor that was added gets removed.
				IVariableContainer vc = (IVariableContainer)initialContainer;
				vc.removeProcessor(variableProcessor);
			}

			initialContainer = null;
			variableProcessor = null;
			// Clearing owners and setting it to null last marks the object as destroyed for the
			// guard above and for the owner methods.
			owners.clear();
			owners = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void registerOwner(object owner)
		{
			if (owner != null)
			{
				// The list keeps duplicates. Registering the same owner twice gives a count of 2,
				// and it takes two unregisterOwner calls to reach 0, because each remove drops one
				// occurrence.
				owners.add(owner);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isOwner(object owner)
		{
			return owners.contains(owner);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void unregisterOwner(object owner)
		{
			if (owners == null)
			{
				return;
			}

			owners.remove(owner);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int countRegisteredOwners()
		{
			if (owners == null)
			{
				// Returns 0 after destroy.
				return 0;
			}

			return owners.size();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getOwner(int index)
		{
			// The index must be within 0 to countRegisteredOwners() minus 1; otherwise the list
			// throws.
			return owners.get(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServiceType getServiceType()
		{
			// Needs a description stored by setupService.
			return serviceDescription.getServiceType();
		}

		/// <summary>
		/// To be called after all services have been initialized.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void postInitialization()
		{
			// Variable wiring happens only if the service implements IServiceWithVariablesBase and
			// reports variables. The description's postInitialization and afterSetup at the end
			// still run in every case.
			if (this is IServiceWithVariablesBase)
			{
				IServiceWithVariablesBase svi = (IServiceWithVariablesBase)(object)this;

				if (svi.hasVariables())
				{
					// system service
					if (this is ISystemServiceWithVariablesBase)
					{
						// A system service may return an external container as its processor. That
						// result is treated as an IExternalVariableContainer and notified of this
						// requestor.
						variableProcessor = ((ISystemServiceWithVariablesBase)(object)this).areVariablesAddToExternalContainer();

						if (variableProcessor != null)
						{
							IExternalVariableContainer ip = (IExternalVariableContainer)(object)variableProcessor;
							ip.notifyNewVariableRequestor((IServiceWithVariablesBase)(object)this);
						}
					}

					if (variableProcessor == null)
					{
						// Falls back to the service's own processor when the system-service path
						// does not apply or yielded nothing.
						variableProcessor = svi.getVariableProcessorInternal();
					}

					// register service to variable container
					if (variableProcessor != null)
					{
						// The description is treated as an IServiceWithVariablesDescription here.
						// Its container gets this processor added, unless the two are the same
						// object.
						IServiceWithVariablesDescription sd = (IServiceWithVariablesDescription)(object)getServiceDescription();
						initialContainer = sd.getVariableContainer();

						if (initialContainer != null && variableProcessor != initialContainer && initialContainer is IVariableContainer)
						{
							IVariableContainer vc = (IVariableContainer)initialContainer;
							vc.addProcessor(variableProcessor);
						}
					}

					// set variables service state per DOM (onetime initialization only, service must be destroy and create to reinit)
					if (svi.hasVariableInitialState())
					{
						// The reader is rewound and moved to its first child. Siblings are then
						// scanned until one is named VARIABLES, and only that first match is read.
						// The loop ends when next returns false.
						IDomReader dr = svi.getVariableInitialState();
						dr.restart();
						dr.firstChild();

						do
						{
							if (java.lang.String.instancehelper_equals("VARIABLES", dr.getName()))
							{
								// If the flat-mode attribute equals true (case-insensitive), the
								// flag is copied into the extended properties of both the
								// processor's and the application's descriptions before the state
								// is read.
								if (java.lang.String.instancehelper_equalsIgnoreCase(dr.getAttributeString("VARIABLE_HNV_FLAT_MODE"), java.lang.Boolean.TRUE.ToString()))
								{
									getVariableProcessor().getServiceDescription().getPropertiesExt().put("VARIABLE_HNV_FLAT_MODE", java.lang.Boolean.TRUE.ToString());
									getApplication().getServiceDescription().getPropertiesExt().put("VARIABLE_HNV_FLAT_MODE", java.lang.Boolean.TRUE.ToString());
								}

								// Reads through getVariableProcessor, which returns the container
								// instead when one was found above.
								getVariableProcessor().readStateFromDom(dr, false);

								break;
							}
						}
						while (dr.next());

						// Rewinding again leaves the reader at its start for later use.
						dr.restart();
					}

					// register service as listener at processor
					if (this is dramevel.ip.bi.@base.@event.IEventListener && this is IVariableRequestorBase && variableProcessor != null)
					{
						// Subscribed only for services that are both event listeners and variable
						// requestors; destroy removes the same two subscriptions.
						variableProcessor.registerEventListener(IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION, (dramevel.ip.bi.@base.@event.IEventListener)(object)this);
						variableProcessor.registerEventListener(IVariableProcessor.VARIABLE_CHANGE, (dramevel.ip.bi.@base.@event.IEventListener)(object)this);
					}
				}
			}

			// Runs for every service, with or without variables. afterSetup comes last, so
			// subclasses see the completed wiring.
			getServiceDescription().postInitialization();
			afterSetup();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void addDebugMessage(Level level, string shortText)
		{
			// The short text is passed as the single argument of the EmptyMessage entry from
			// MessageBase.
			getMessageManagerBase().addMessage(level, Util.getClassFromType(typeof(MessageBase)), "EmptyMessage", new object[] { shortText });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void addDebugMessage(Level level, string shortText, string longText)
		{
			// The long text goes into a second EmptyMessage entry, after the one that carries the
			// short text.
			getMessageManagerBase().addMessage(level, Util.getClassFromType(typeof(MessageBase)), "EmptyMessage", new object[] { shortText }, Util.getClassFromType(typeof(MessageBase)), "EmptyMessage", new object[] { longText });
		}

		public virtual IServiceResourceDescription getSystemDescription()
		{
			return systemDescription;
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getApplication", "()Ldramevel.ip.bi.base.application.IApplication;")]
		public virtual IApplication __n1756ead56718482edca34106()
		{
			return getApplication();
		}

		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		IApplication IService.getApplication()
		{
			// Returns the application stored by setupService.
			return getApplication();
		}
	}
}
