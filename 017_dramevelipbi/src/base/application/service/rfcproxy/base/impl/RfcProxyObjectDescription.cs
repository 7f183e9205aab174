/*
 * Describes an RFC proxy object for the object factory by holding an explicit resource, a system
 * alias, a connection container, and two flags, one for profiling and debug information and one
 * for multithreading. The resource and alias getters return an explicitly set value first and
 * otherwise fall back to the connection container. Setting either value therefore overrides what
 * the container would supply.
 */
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.@base.impl
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.service.rfcproxy.IRfcProxyObjectDescription"
	})]
	public class RfcProxyObjectDescription : dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.impl.DefaultObjectDescription, IRfcProxyObjectDescription, dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		
		// An explicitly set resource; while non-null, getResource returns it and never consults
		// the container.
		private object resource;
		
		
		// Fallback source for both getResource and getSystemAlias when no explicit value has been
		// set; may be null.
		private dramevel.ip.bi.@base.service.connection.IConnectionContainer m_connectionContainer;
		
		
		private string systemAlias;
		
		
		private bool withDebugInfo;
		
		
		private bool useMultiThreading;
		
		[LineNumberTable(new byte[]
		{
			159,
			170,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RfcProxyObjectDescription() : 
			base(IRfcProxy.OBJECT_FACTORY_OBJECT_TYPE)
		{
		}
		
		
		public override bool hasSubType()
		{
			return true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			180,
			107,
			103,
			107,
			142
		})]
		public virtual object getResource()
		{
			// The explicit value wins. Otherwise each call asks the container for a connection
			// again, and null is returned when neither the resource nor the container is present.
			if (this.resource != null)
			{
				return this.resource;
			}
			if (this.m_connectionContainer != null)
			{
				return this.m_connectionContainer.getConnection();
			}
			return null;
		}
		
		[LineNumberTable(new byte[]
		{
			159,
			190,
			107,
			103,
			123,
			147
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getSystemAlias()
		{
			if (this.systemAlias != null)
			{
				return this.systemAlias;
			}
			// Both the container and its system description must be non-null to reach the alias;
			// if either is missing, the result is null.
			if (this.m_connectionContainer != null && this.m_connectionContainer.getSystemDescription() != null)
			{
				return this.m_connectionContainer.getSystemDescription().getSystemAlias();
			}
			return null;
		}
		
		
		public virtual void setResource(object resource)
		{
			this.resource = resource;
		}
		
		
		public virtual void setSystemAlias(string systemAlias)
		{
			this.systemAlias = systemAlias;
		}
		
		
		public virtual void setWithProfilingAndDebugInformation(bool active)
		{
			this.withDebugInfo = active;
		}
		
		
		public virtual bool withProfilingAndDebugInformation()
		{
			return this.withDebugInfo;
		}
		
		
		public virtual void setUseMultiThreading(bool useMultiThreading)
		{
			this.useMultiThreading = useMultiThreading;
		}
		
		
		public virtual bool getUseMultiThreading()
		{
			return this.useMultiThreading;
		}
		
		
		public virtual dramevel.ip.bi.@base.service.connection.IConnectionContainer getConnectionContainer()
		{
			return this.m_connectionContainer;
		}
		
		
		// Replacing the container changes what getResource and getSystemAlias return, but only
		// while no explicit resource or alias is set.
		public virtual void setConnectionContainer(dramevel.ip.bi.@base.service.connection.IConnectionContainer connectionContainer)
		{
			this.m_connectionContainer = connectionContainer;
		}
	}
}
