using System.ComponentModel;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.service.rfcproxy.@base;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.IRfcProxy" })]
	public class Jco3Proxy : RfcProxy, IRfcProxy, IObjectTypeSupport, ISessionBoundObject
	{
		// Set by isApplicable when the resource it picks is a JCoDestination. destroy clears it;
		// nothing else in this class resets it.
		private object m_destination;

		// Shared worker behind hasFunction and the three public createFunction variants.
		// gracefulFailure decides whether a JCoException ends in a null result or goes on to the
		// error path below.
		private IRfcFunction createFunction(string name, bool gracefulFailure)
		{
			try
			{
				// Metadata lookups hold the session anchor lock, so lookups made by this class on
				// the same session run one at a time.
				lock (getSessionAnchor())
				{
					IStatisticEvent event_ = null;
					// Profiling is optional: with no statistic manager, event_ stays null and no
					// profiling event is started.
					if (getStatisticManager() != null)
					{
						event_ = getStatisticManager().startProfilingEvent(new java.lang.StringBuilder("Getting metadata for RFC-function ").append(name).ToString());
					}
					throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRepository");
				}
			}
			catch (System.Exception exception)
			{
				// __map returns null when the caught exception is not a JCoException, so the
				// rethrow below passes every other exception through unchanged.
				System.Exception jcoException = java.lang.Throwable.__map(exception, ByteCodeHelper.DynamicGetTypeAsExceptionType(typeof(Jco3Proxy).TypeHandle, "dramevel.conn.jco.JCoException"), true);
				if (jcoException == null)
				{
					throw;
				}
				ILocation location = LoggingService.getInstance().getLocation(getClass());
				if (!(jcoException is java.lang.Exception))
				{
					throw new java.lang.IncompatibleClassChangeError("java.lang.Exception");
				}
				location.catching((java.lang.Exception)jcoException);
				// Only the graceful path returns null. hasFunction and the plain createFunction
				// both rely on that null to mean the function is not available.
				if (!gracefulFailure)
				{
					BIBaseRuntimeException.ne();
					throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoException");
				}
				return null;
			}
		}

		// Returns the description stored by initialization, or null if initialization has not been
		// called yet.
		public override IObjectDescription getObjectDescription()
		{
			return m_proxyDescription;
		}

		[NameSig("getObjectDescription", "()Ldramevel.ip.bi.base.service.objectfactory.objecttypeaccess.IObjectDescription;")]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IObjectDescription getObjectDescriptionBridge()
		{
			return getObjectDescription();
		}

		[HideFromJava]
		IObjectDescription IObjectTypeSupport.getObjectDescription()
		{
			return getObjectDescriptionBridge();
		}

		public Jco3Proxy()
		{
		}

		public override bool isApplicable(IObjectDescription objectDescription)
		{
			IRfcProxyObjectDescription p = (IRfcProxyObjectDescription)objectDescription;
			IConnectionContainer container = p.getConnectionContainer();
			object resource;
			string systemAlias;
			// A connection container, when present, supplies both the resource and the system
			// alias. Otherwise both come straight from the description. For example, with a null
			// container, resource is p.getResource().
			if (container != null)
			{
				resource = container.getConnection();
				systemAlias = container.getSystemDescription().getSystemAlias();
			}
			else
			{
				resource = p.getResource();
				systemAlias = p.getSystemAlias();
			}
			// Only a JCoDestination resource can make this proxy applicable. Any other resource
			// type returns false and leaves m_destination unchanged.
			if (ByteCodeHelper.DynamicInstanceOf(resource, typeof(Jco3Proxy).TypeHandle, "dramevel.conn.jco.JCoDestination"))
			{
				m_destination = ByteCodeHelper.DynamicCast(resource, typeof(Jco3Proxy).TypeHandle, "dramevel.conn.jco.JCoDestination");
				try
				{
					throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoDestination");
				}
				catch (System.Exception exception)
				{
					System.Exception jcoException = java.lang.Throwable.__map(exception, ByteCodeHelper.DynamicGetTypeAsExceptionType(typeof(Jco3Proxy).TypeHandle, "dramevel.conn.jco.JCoException"), true);
					if (jcoException == null)
					{
						throw;
					}
					if (!(jcoException is java.lang.Exception))
					{
						throw new java.lang.IncompatibleClassChangeError("java.lang.Exception");
					}
					java.lang.Exception ex = (java.lang.Exception)jcoException;
					// A JCoException here is wrapped in a RuntimeException instead of being turned
					// into false. Callers therefore see a connection failure as an error, not as
					// "not applicable".
					throw java.lang.Throwable.__unmap(new java.lang.RuntimeException(ex));
				}
			}
			return false;
		}

		public override void initialization(IObjectDescription objectDescription)
		{
			// The cast requires an IRfcProxyObjectDescription. Any other description type fails
			// here with an InvalidCastException.
			m_proxyDescription = (IRfcProxyObjectDescription)objectDescription;
		}

		// Increments the counter before returning it, so ids start at 1. A counter of 0 yields 1,
		// and the next call yields 2.
		internal virtual int getNewComponentId()
		{
			Jco3Proxy r = this;
			int nextId = r.m_componentCounter + 1;
			Jco3Proxy r2 = r;
			int result = nextId;
			r2.m_componentCounter = nextId;
			return result;
		}

		public override bool hasFunction(string name)
		{
			// Uses the graceful path, so a JCoException during lookup gives false rather than an
			// exception. Non-JCo exceptions still propagate to the caller.
			if (createFunction(name, gracefulFailure: true) != null)
			{
				return true;
			}
			return false;
		}

		public override IRfcFunction createFunction(string name)
		{
			// The plain createFunction behaves like the graceful variant and returns null on a
			// JCoException.
			return createFunctionWithGracefulFailure(name);
		}

		public override IRfcFunction createFunctionWithGracefulFailure(string name)
		{
			return createFunction(name, gracefulFailure: true);
		}

		public override IRfcFunction createFunctionWithoutGracefulFailure(string name)
		{
			return createFunction(name, gracefulFailure: false);
		}

		public override IRfcStructure createStructure(string name)
		{
			try
			{
				lock (getSessionAnchor())
				{
					throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRepository");
				}
			}
			catch (System.Exception exception)
			{
				// A JCoException is swallowed here and the method falls through to return null.
				// Any other exception is rethrown; createTable below follows the same rule.
				System.Exception jcoException = java.lang.Throwable.__map(exception, ByteCodeHelper.DynamicGetTypeAsExceptionType(typeof(Jco3Proxy).TypeHandle, "dramevel.conn.jco.JCoException"), true);
				if (jcoException == null)
				{
					throw;
				}
			}
			return null;
		}

		public override IRfcTable createTable(string name)
		{
			try
			{
				lock (getSessionAnchor())
				{
					throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRepository");
				}
			}
			catch (System.Exception exception)
			{
				System.Exception jcoException = java.lang.Throwable.__map(exception, ByteCodeHelper.DynamicGetTypeAsExceptionType(typeof(Jco3Proxy).TypeHandle, "dramevel.conn.jco.JCoException"), true);
				if (jcoException == null)
				{
					throw;
				}
			}
			return null;
		}

		[NameSig("executeFunction", "(Ldramevel.conn.jco.JCoFunction;)V")]
		[Throws(new string[] { "dramevel.conn.jco.JCoException" })]
		internal virtual void executeFunction(object jCoFunction)
		{
			// The DynamicCast is done first, so an argument that is not a JCoFunction fails before
			// the session lock is taken.
			ByteCodeHelper.DynamicCast(jCoFunction, typeof(Jco3Proxy).TypeHandle, "dramevel.conn.jco.JCoFunction");
			lock (getSessionAnchor())
			{
				throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoDestination");
			}
		}

		private IRfcProxyObjectDescription m_proxyDescription;

		private int m_componentCounter;

		private string m_lastThroughputString;

		internal virtual string getLastThroughputString()
		{
			return m_lastThroughputString;
		}

		public override void destroy()
		{
			// Only the destination is released. The description, the component counter and the
			// last throughput string are kept.
			m_destination = null;
		}
	}
}
