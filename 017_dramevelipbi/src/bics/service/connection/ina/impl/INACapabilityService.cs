/*
 * Answers which system capabilities a connection offers, with a version for each. initialization
 * fills a map once from the connection's server capabilities and system type. getVersion and both
 * isSupported overloads only read that map, so they rely on initialization having run and on
 * destroy not yet having cleared it.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.service.connection.ina.impl
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.environment.ICapabilityService"
	})]
	public class INACapabilityService : dramevel.ip.bi.bics.service.connection.ina.impl.INASystemService, dramevel.ip.bi.@base.application.environment.ICapabilityService, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Maps each supported capability to its version; a capability that is absent is
		// unsupported.
		[Signature("Ljava/util/Map<Lcom/sap/ip/bi/base/application/environment/SystemCapability;Ljava/lang/Integer;>;")]
		private java.util.Map capabilities;

		// Keeps the map from being rebuilt when initialization runs more than once.
		private bool capabilitiesInitialized;

		[LineNumberTable(new byte[]
		{
			8, 107, 171, 127, 11, 183, 119, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initializeCapabilities()
		{
			if (!this.capabilitiesInitialized)
			{
				this.capabilities = (java.util.Map)new java.util.HashMap();
				// Blending needs the server's CUBE_BLENDING capability and a system type other
				// than DWC. Pre-selection space is added unconditionally.
				if (this.getConnection().supportsServerCapability(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CUBE_BLENDING) && this.getConnection().getSystemType() != dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType.DWC)
				{
					this.capabilities.put((object)dramevel.ip.bi.bics.dataaccess.consumer.systemcapabilities.BlendingCapability.getInstance(), (object)new java.lang.Integer(1));
				}
				this.capabilities.put((object)dramevel.ip.bi.bics.dataaccess.consumer.systemcapabilities.PreSelectionSpaceCapability.getInstance(), (object)new java.lang.Integer(1));
				this.capabilitiesInitialized = true;
			}
		}

		[LineNumberTable(new byte[]
		{
			1, 108, 153
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getVersion(dramevel.ip.bi.@base.application.environment.SystemCapability capability)
		{
			if (this.isSupported(capability))
			{
				// Every entry stored by initializeCapabilities has version 1.
				return ((java.lang.Integer)this.capabilities.get((object)capability)).intValue();
			}
			// -1 marks an unsupported capability and is below any version a caller asks for from 0
			// up.
			return -1;
		}

		[LineNumberTable(41)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isSupported(dramevel.ip.bi.@base.application.environment.SystemCapability capability)
		{
			return this.capabilities.containsKey((object)capability);
		}

		[LineNumberTable(13), MethodImpl(MethodImplOptions.NoInlining)]
		public INACapabilityService()
		{
		}

		public override bool isShareable()
		{
			return true;
		}

		[LineNumberTable(new byte[]
		{
			159, 168, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initialization()
		{
			this.initializeCapabilities();
		}

		[LineNumberTable(31), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isApplicable()
		{
			return base.isApplicable();
		}

		public override void destroy()
		{
			this.capabilities = null;
		}

		[LineNumberTable(46)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isSupported(dramevel.ip.bi.@base.application.environment.SystemCapability capability, int version)
		{
			// Example: with blending stored at 1, asking for version 1 gives true and version 2
			// gives false. An unsupported capability (-1) fails for any version of 0 or more.
			if (this.getVersion(capability) >= version)
			{
				return true;
			}
			return false;
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			// Satisfies IService.getApplication by forwarding to the inherited member.
			return this.__n1756ead56718482edca34106();
		}
	}
}
