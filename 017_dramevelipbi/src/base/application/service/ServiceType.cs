using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.application.service {

	/**
	 * Utility class, manage creation of services and maintains all services
	 * currently available in preliminary state.
	 * 
	 * The type instances are appropriate to communicate the service template from
	 * the provider to the consumer.
	 * 
	 */
	public sealed class ServiceType : Object {
		/// <summary>
		/// Registry shared by every ServiceType, keyed by service name, holding the service
		/// interface's class name ("null" when none was given). It only ever grows; entries are
		/// never removed.
		/// </summary>
		private static Map serviceTypes = new Hashtable();

		private readonly string name;

		private CustomObjectFactory serviceDescriptionFactory;

		private readonly Class serviceInterface;

		private readonly Class serviceDescriptionClazz;

		/**
		 * Creates the service through a service description made from the
		 * session anchor of the service management.
		 * 
		 * @param serviceManagement
		 * @param owner
		 *            Owner should implement ISessionBoundObject if possible
		 */
		public IService createService(IServiceManagement serviceManagement, object owner) {
			IServiceDescription serviceDescription = createServiceDescription(serviceManagement.getSessionAnchor());
			return serviceDescription.createService(serviceManagement, owner);
		}

		/**
		 * @param serviceManagement
		 * @param serviceDescription
		 * @param owner
		 *            Owner should implement ISessionBoundObject if possible
		 * @deprecated Use {@link IServiceManagement#createService(IServiceDescription, Object)}
		 */
		[System.Obsolete]
		public IService createService(IServiceManagement serviceManagement, IServiceDescription serviceDescription, object owner) {
			return serviceManagement.createService(serviceDescription, owner);
		}

		/**
		 * @deprecated Use {@link #createServiceDescription(ISessionAnchor)}
		 */
		[System.Obsolete]
		public IServiceDescription createServiceDescription() {
			return createServiceDescription((ISessionAnchor) null);
		}

		/**
		 * Creates a service description for ServiceType.
		 * 
		 * @param sessionAnchor
		 *            the session anchor which creates the service description
		 * @return Service description instance for service type.
		 */
		public IServiceDescription createServiceDescription(ISessionAnchor sessionAnchor) {

			IServiceDescription serviceDescription;

			// A mapping-based factory, set when the type was created with a description mapping,
			// takes precedence over the fixed description class.
			if (serviceDescriptionFactory != null) {
				serviceDescription = (IServiceDescription) serviceDescriptionFactory.instantiateObject(sessionAnchor);
			} else {
				serviceDescription = ((IServiceDescription) ObjectFactoryService.getInstance().instantiateObject(sessionAnchor,
						serviceDescriptionClazz));
			}

			// Only descriptions implementing IServiceDescriptionBase get the session anchor
			// through setup; others are returned as instantiated.
			if (serviceDescription is IServiceDescriptionBase) {
				IServiceDescriptionBase serviceDescriptionBase = (IServiceDescriptionBase) serviceDescription;
				serviceDescriptionBase.setup(sessionAnchor);
			}

			return serviceDescription;
		}

		/**
		 * Creates a service description for ServiceType.
		 * 
		 * @param sessionBoundObject
		 *            the session bound object which creates the service description
		 *            {@link ISessionBoundObject#getSessionAnchor()}
		 * 
		 * @return Service description instance for service type.
		 */
		public IServiceDescription createServiceDescription(ISessionBoundObject sessionBoundObject) {
			return createServiceDescription(sessionBoundObject.getSessionAnchor());
		}

		/**
		 * Creates a new service type
		 * 
		 * @param name
		 * @param serviceInterface
		 * @param serviceDescriptionClass
		 */
		public static ServiceType create(string name,
				Class serviceInterface, Class serviceDescriptionInterface, Class serviceDescriptionClass) {

			return create(name, serviceInterface, serviceDescriptionInterface, (string) null, serviceDescriptionClass, (string) null);
		}

		/**
		 * Creates a new service type
		 * 
		 * @param name
		 * @param serviceInterface
		 * @param serviceDescriptionClass
		 */
		public static ServiceType create(string name,
				Class serviceInterface, Class serviceDescriptionInterface, Class serviceDescriptionClass,
				string constantName) {

			return create(name, serviceInterface, serviceDescriptionInterface, (string) null, serviceDescriptionClass, constantName);
		}

		/**
		 * Creates a new service type
		 * 
		 * @param name
		 * @param serviceInterface
		 * @param serviceDescriptionMapping
		 */
		public static ServiceType create(string name,
				Class serviceInterface, Class serviceDescriptionInterface, string serviceDescriptionMapping,
				string constantName) {

			return create(name, serviceInterface, serviceDescriptionInterface, serviceDescriptionMapping, (Class) null,
					constantName);
		}

		/**
		 * Creates a new service type
		 * 
		 * @param name
		 * @param serviceInterface
		 * @param serviceDescriptionMapping
		 * @param serviceDescriptionClass
		 */
		private static ServiceType create(string name,
				Class serviceInterface, Class serviceDescriptionInterface, string serviceDescriptionMapping,
				Class serviceDescriptionClass, string constantName) {

			// The name is registered before the arguments below are checked, so a call that then
			// throws still leaves its name and interface recorded. A null name skips the duplicate
			// check entirely.
			if (name != null) {
				string existingInterfaceName = (string) serviceTypes.get(name);
				if (existingInterfaceName != null) {
					// Re-creating a type under an existing name is allowed only with the same
					// interface name; a different one raises error "0001". A null interface is
					// compared as the string "null".
					if (!(serviceInterface != null ? serviceInterface.getName() : "null").Equals(existingInterfaceName)) {
						// duplicate definition of service name
						throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ServiceType).TypeHandle), "0001", new object[] { name });
					}
				}
				serviceTypes.put(name, serviceInterface != null ? serviceInterface.getName() : "null");
			}

			if (serviceInterface == null) {
				throw new IllegalArgumentException("No interface for service is given");
			}

			if (serviceDescriptionInterface == null) {
				throw new IllegalArgumentException("No interface for service description is given");
			}

			// At least one of mapping or class is required; when both are given, the mapping wins
			// in createServiceDescription.
			if (serviceDescriptionMapping == null && serviceDescriptionClass == null) {
				throw new IllegalArgumentException("No class or mapping for service description is given");
			}

			if (!serviceInterface.isInterface()) {
				throw new IllegalArgumentException("Service interface is no interface");
			}

			if (!serviceDescriptionInterface.isInterface()) {
				throw new IllegalArgumentException("Service description interface is no interface");
			}

			if (serviceDescriptionClass != null && serviceDescriptionClass.isInterface()) {
				throw new IllegalArgumentException("Service description class is no class");
			}
			return new ServiceType(name, serviceInterface, serviceDescriptionInterface, serviceDescriptionMapping,
					serviceDescriptionClass, constantName);
		}

		/**
		 * Constructs a new service type. Don't call this method directly, but use
		 * one of the create methods.
		 * 
		 * @param serviceInterface
		 * @param serviceDescriptionInterface
		 * @param serviceDescriptionMapping
		 * @param serviceDescriptionClazz
		 */
		private ServiceType(string name, Class serviceInterface, Class serviceDescriptionInterface,
				string serviceDescriptionMapping, Class serviceDescriptionClazz, string constantName) {
			this.name = name;

			if (serviceDescriptionMapping != null) {
				this.serviceDescriptionFactory = CustomObjectFactory.create("SERVICE_DESC", serviceDescriptionMapping);
			}

			this.serviceInterface = serviceInterface;
			this.serviceDescriptionClazz = serviceDescriptionClazz;
		}

		/**
		 * @return the name
		 */
		public string getName() {
			return name;
		}

		/**
		 * @return the serviceInterface
		 */
		public Class getServiceInterface() {
			return serviceInterface;
		}

		public override string ToString() {
			return this.name;
		}

		/**
		 * Adds an overload for the service with the default priority.
		 * 
		 * @param serviceClass
		 */
		public void addOverload(Class serviceClass) {
			// 9999 is the default priority; smaller numbers are preferred, so this overload loses
			// to any explicitly prioritised one.
			addOverload(serviceClass, 9999);
		}

		/**
		 * Adds an overload for the service with a defined priority.
		 * 
		 * @param serviceClass
		 * @param priority
		 *            The smaller the priority number the higher the priority. E.g.
		 *            the overload with the priority 1 is preferred.
		 */
		public void addOverload(Class serviceClass, int priority) {
			Properties mappings = new Properties();
			// Key format is "SERVICE.<name>_<priority>", e.g. "SERVICE.MyService_10". Adding a
			// second class at the same priority uses the same key within these mappings.
			mappings.put("SERVICE." + this.getName() + "_" + priority, serviceClass.getCanonicalName());

			ObjectFactoryService.getInstanceBase().addMappings(mappings);
		}

		/**
		 * Removes an overload for the service with the default priority.
		 * 
		 * @param serviceClass
		 */
		public void removeOverload(Class serviceClass) {
			removeOverload(serviceClass, 9999);
		}

		/**
		 * Removes an overload for the service at the given priority.
		 * 
		 * @param serviceClass
		 * @param priority
		 */
		public void removeOverload(Class serviceClass, int priority) {
			Properties mappings = new Properties();
			// Must build the same key and value as addOverload, so removal needs the priority the
			// overload was added with.
			mappings.put("SERVICE." + this.getName() + "_" + priority, serviceClass.getCanonicalName());

			ObjectFactoryService.getInstanceBase().removeMappings(mappings);
		}
	}
}
