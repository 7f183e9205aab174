/*
 * Declares an abstract base for a service that acts around server calls and keeps one shared
 * instance in a static ServiceSingleton, which is keyed on the Java class of
 * IServerCallListenerService. The static instance methods pass straight through to that holder and
 * cast what it returns back to the interface. Subclasses supply the listener behaviour through the
 * abstract members, while instance management stays in one place.
 */
using System;

namespace dramevel.ip.bi.@base.application.service.validator
{
	using ICoreService = dramevel.ip.bi.@base.service.ICoreService;
	using CoreService = dramevel.ip.bi.@base.service.CoreService;
	using ServiceSingleton = dramevel.ip.bi.@base.service.impl.ServiceSingleton;

	public abstract class ServerCallListenerService : CoreService, IServerCallListenerService
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void initializeClass()
		{
		}

		protected internal ServerCallListenerService() : base()
		{
		}

		/// <summary>
		/// Returns the lock object that the static constructor took from SINGLETON; it is the same
		/// object held in monitorLock.
		/// </summary>
		[Obsolete] protected internal static object MONITOR_LOCK
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return monitorLock;
			}
		}

		public static IServerCallListenerService getInstance()
		{
			// A null result from the holder passes through the cast, and an object that does not
			// implement the interface makes it throw InvalidCastException.
			return (IServerCallListenerService) SINGLETON.getInstance();
		}

		protected internal static void setInstance(IServerCallListenerService instance)
		{
			SINGLETON.setInstance(instance);
		}

		protected internal static IServerCallListenerService setInstanceIfNotSet(IServerCallListenerService instance)
		{
			return (IServerCallListenerService) SINGLETON.setInstanceIfNotSet(instance);
		}

		public static void release()
		{
			SINGLETON.release();
		}

		public static IServerCallListenerService grantInstance(ServiceSingleton.Factory factory)
		{
			return (IServerCallListenerService) SINGLETON.grantInstance(factory);
		}

		public abstract void beforeServerCall(IServerCallProxy p0);
		public abstract void afterServerCall(IServerCallProxy p0);
		public abstract bool executeServerCall(IServerCallProxy p0);
		public abstract bool hasServerCall(IServerCallProxy p0);
		public abstract bool isServerCallMockOn(IServerCallProxy p0);
		public abstract void registerSessionId(string p0);
		public abstract void addServerCallValidator(IServerCallValidator p0);
		public abstract void setEnableFixIdToPage(bool p0);
		public abstract void removeServerCallValidator(IServerCallValidator p0);
		public abstract void removeServerCallValidator(string p0);
		public abstract IServerCallValidator getValidator(string p0);
		public abstract java.util.List getValidators(string p0);
		public abstract java.util.List getValidators();

		internal static object monitorLock;
		private static ServiceSingleton SINGLETON;

		static ServerCallListenerService()
		{
			// SINGLETON must exist before monitorLock is read from it, so these two steps keep
			// this order; both run once, before any static member is first used.
			SINGLETON = new ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IServerCallListenerService).TypeHandle));
			monitorLock = SINGLETON.getMonitorLock();
		}
	}
}
