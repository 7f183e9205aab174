/*
 * Gives static, process-wide access to one IConnectionPoolFactory by wrapping a single
 * ServiceSingleton created for that interface type. Every static method forwards to that shared
 * ServiceSingleton and casts its untyped result back to IConnectionPoolFactory, so setInstance,
 * setInstanceIfNotSet, grantInstance, getInstance and release all act on the same holder. The
 * static constructor must create the singleton before asking it for its monitor lock, which is
 * then offered to subclasses. Instances of the type itself carry only createConnectionPool, which
 * throws unless a subclass overrides it.
 */
using System;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.service.connection.impl
{
	public abstract class ConnectionPoolFactoryService : global::java.lang.Object
	{
		/// <summary>
		/// The one shared holder for the registered factory, created for the IConnectionPoolFactory
		/// class in the static constructor and not reassigned afterwards.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/service/conn" +
"ection/IConnectionPoolFactory;>;")]
		private static global::dramevel.ip.bi.@base.service.impl.ServiceSingleton SINGLETON;

		/// <summary>
		/// The same object SINGLETON reports as its monitor lock, cached once when the type is
		/// initialised.
		/// </summary>
		internal static object monitorLock;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.LineNumberTableAttribute(((ushort) 49))]
		public static IConnectionPoolFactory getInstance()
		{
			return (IConnectionPoolFactory) ConnectionPoolFactoryService.SINGLETON.getInstance();
		}
		
		/// <summary>
		/// Older accessor for monitorLock; it returns the same object, so both names refer to one
		/// monitor.
		/// </summary>
		[global::System.Obsolete]
		protected internal static object MONITOR_LOCK
		{
			[global::IKVM.Attributes.HideFromJava]
			get{return ConnectionPoolFactoryService.monitorLock;}
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 168, 244, 109})]
		static ConnectionPoolFactoryService()
		{
			// Order matters: SINGLETON must exist before getMonitorLock is called on it, otherwise
			// the next assignment would dereference null and type initialisation would fail.
			ConnectionPoolFactoryService.SINGLETON = new global::dramevel.ip.bi.@base.service.impl.ServiceSingleton(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(IConnectionPoolFactory).TypeHandle));
			ConnectionPoolFactoryService.monitorLock = ConnectionPoolFactoryService.SINGLETON.getMonitorLock();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 160, 134})]
		protected internal ConnectionPoolFactoryService()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 174, 107})]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static void  setInstance(IConnectionPoolFactory instance)
		{
			ConnectionPoolFactoryService.SINGLETON.setInstance(instance);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(42)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		protected internal static IConnectionPoolFactory setInstanceIfNotSet(IConnectionPoolFactory instance)
		{
			// Protected, so only subclasses can register through this path; the singleton's result
			// is cast back to IConnectionPoolFactory.
			return (IConnectionPoolFactory) ConnectionPoolFactoryService.SINGLETON.setInstanceIfNotSet(instance);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {6, 106})]
		public static void  release()
		{
			ConnectionPoolFactoryService.SINGLETON.release();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/s" +
"ervice/connection/IConnectionPoolFactory;>;)Lcom/sap/ip/bi/base/service/conne" +
"ction/IConnectionPoolFactory;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(66)]
		public static IConnectionPoolFactory grantInstance(global::dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory factory)
		{
			// The factory is handed to the singleton unchanged; when it is invoked is decided
			// there, and the result is cast to IConnectionPoolFactory.
			return (IConnectionPoolFactory) ConnectionPoolFactoryService.SINGLETON.grantInstance(factory);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(76)]
		public virtual IConnectionPoolBase createConnectionPool(dramevel.ip.bi.@base.service.session.ISessionSettings sessionSettings)
		{
			// Base behaviour always throws UnsupportedOperationException, so a subclass must
			// override this to build pools from the session settings.
			throw java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}
	}
}
