/*
 * Defines an abstract base for a service that is told when an application is initialized and when
 * it is closed. All instances share one static ServiceSingleton, built for the interface type when
 * the class is first used. The static members pass their calls straight to that singleton:
 * subclasses register an instance with setInstance or setInstanceIfNotSet, and callers fetch it
 * with getInstance or obtain it through a factory with grantInstance. The singleton also supplies
 * a lock object, which is exposed directly and through the obsolete MONITOR_LOCK property.
 */
namespace dramevel.ip.bi.@base.application {

	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.IApplicationInitCallbackService" })]
	public abstract class ApplicationInitCallbackService : dramevel.ip.bi.@base.service.CoreService, dramevel.ip.bi.@base.application.IApplicationInitCallbackService, dramevel.ip.bi.@base.service.ICoreService {
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/application/IApplicationInitCallbackService;>;")]
		private static global::dramevel.ip.bi.@base.service.impl.ServiceSingleton SINGLETON;
		internal static object monitorLock;
		
		static ApplicationInitCallbackService() {
			// The singleton is created from the class object of the service interface, so
			// registrations are tied to that interface and not to any concrete subclass.
			SINGLETON = new dramevel.ip.bi.@base.service.impl.ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.IApplicationInitCallbackService).TypeHandle));
			// The lock must be read after SINGLETON is assigned in the line above; swapping the
			// two steps would call getMonitorLock on a null reference.
			monitorLock = SINGLETON.getMonitorLock();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(6)]
		public ApplicationInitCallbackService() {
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		public abstract void applicationInit(string application);
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		public abstract void applicationClose(string application);
		
		// Protected internal, so only subclasses or code in the same assembly can replace the
		// registered instance.
		protected internal static void setInstance(dramevel.ip.bi.@base.application.IApplicationInitCallbackService instance) {
			SINGLETON.setInstance(instance);
		}
		
		// Returns what the singleton hands back, cast to the service interface, so the caller
		// receives the instance that actually ends up registered.
		protected internal static dramevel.ip.bi.@base.application.IApplicationInitCallbackService setInstanceIfNotSet(dramevel.ip.bi.@base.application.IApplicationInitCallbackService instance) {
			return (dramevel.ip.bi.@base.application.IApplicationInitCallbackService)SINGLETON.setInstanceIfNotSet(instance);
		}
		
		// Passes straight to the shared singleton, so it affects the registration seen by every
		// subclass and caller.
		public static void release() {
			SINGLETON.release();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(35)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static dramevel.ip.bi.@base.application.IApplicationInitCallbackService getInstance() {
			return (dramevel.ip.bi.@base.application.IApplicationInitCallbackService)SINGLETON.getInstance();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(52)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/application/IApplicationInitCallbackService;>;)Lcom/sap/ip/bi/base/application/IApplicationInitCallbackService;")]
		public static dramevel.ip.bi.@base.application.IApplicationInitCallbackService grantInstance(dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory factory) {
			return (dramevel.ip.bi.@base.application.IApplicationInitCallbackService)SINGLETON.grantInstance(factory);
		}
		
		[global::System.Obsolete]
		public static object MONITOR_LOCK {
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get {
				return monitorLock;
			}
		}
	}
}
