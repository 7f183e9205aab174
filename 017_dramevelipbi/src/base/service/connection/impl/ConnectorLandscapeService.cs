/*
 * Keeps one process-wide IConnectorLandscape in a static ServiceSingleton keyed by the
 * IConnectorLandscape class. Its static methods forward get, set, set-if-not-set, release and
 * factory-based granting to that singleton and cast the results to IConnectorLandscape. The class
 * also exposes the singleton's monitor lock. Subclasses are session-bound objects, and the
 * parameterless constructor passes a null session anchor.
 */
using System.Text;

using StringBuilder = System.Text.StringBuilder;

using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.session.impl;

namespace dramevel.ip.bi.@base.service.connection.impl
{
	public abstract class ConnectorLandscapeService : AbstractSessionBoundObject
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void chr()
		{
		}

		private static readonly ServiceSingleton SINGLETON;

		/// <summary>
		/// Taken from the singleton in the static constructor; callers read it through
		/// MONITOR_LOCK.
		/// </summary>
		internal static object monitorLock;

		public static object MONITOR_LOCK
		{
			get
			{
				return monitorLock;
			}
		}

		/// <summary>
		/// SINGLETON must be created before its monitor lock can be read, so these two assignments
		/// cannot be swapped.
		/// </summary>
		static ConnectorLandscapeService()
		{
			SINGLETON = new ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IConnectorLandscape).TypeHandle));
			monitorLock = SINGLETON.getMonitorLock();
		}

		public static IConnectorLandscape getInstance()
		{
			return (IConnectorLandscape)SINGLETON.getInstance();
		}

		protected internal ConnectorLandscapeService()
			: base((ISessionAnchor)null)
		{
		}

		protected internal ConnectorLandscapeService(ISessionAnchor session)
			: base(session)
		{
		}

		public static void setInstance(IConnectorLandscape instance)
		{
			SINGLETON.setInstance(instance);
		}

		/// <summary>
		/// Returns whatever the singleton's setInstanceIfNotSet returns, cast to
		/// IConnectorLandscape.
		/// </summary>
		protected internal static IConnectorLandscape setInstanceIfNotSet(IConnectorLandscape instance)
		{
			return (IConnectorLandscape)SINGLETON.setInstanceIfNotSet(instance);
		}

		public static void release()
		{
			SINGLETON.release();
		}

		/// <summary>
		/// The factory is handed to the singleton, which decides whether to call it.
		/// </summary>
		public static IConnectorLandscape grantInstance(ServiceSingleton.Factory factory)
		{
			return (IConnectorLandscape)SINGLETON.grantInstance(factory);
		}
	}
}
