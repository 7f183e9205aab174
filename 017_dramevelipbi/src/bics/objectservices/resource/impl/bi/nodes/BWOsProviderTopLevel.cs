/*
 * Serves as the base for root nodes in the object-services tree. The node's id is the stored
 * object-services id, which subclasses set through the sealed setter. The id is an empty string
 * from construction until the setter is called.
 */
using System;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	public abstract class BWOsProviderTopLevel : BWOsProviderNode, IOsProviderNode
	{
		private string bwObjectServicesId;

		protected internal sealed override string getBWObjectServicesId()
		{
			return bwObjectServicesId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BWOsProviderTopLevel(IApplicationBase application, IRfcProxy rfcProxy)
			: base(application, rfcProxy)
		{
			// getId returns this empty string until setBWObjectServicesId is called.
			bwObjectServicesId = "";
		}

		protected internal sealed override void setBWObjectServicesId(global::System.String id)
		{
			bwObjectServicesId = id;
		}

		protected internal override bool isBWObjectServicesRootNode()
		{
			// Every subclass reports itself as a root node.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::System.String getId()
		{
			return getBWObjectServicesId();
		}
	}
}
