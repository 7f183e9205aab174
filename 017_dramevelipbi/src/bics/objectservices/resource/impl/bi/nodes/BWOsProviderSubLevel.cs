/*
 * Ties the object-services id of every non-root node to its own getId, so fetching children and
 * searching both use the node's id as the parent key. Setting that id throws
 * UnsupportedOperationException, and the false root flag keeps buildChildList from ever calling
 * the setter.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.search;
using java.lang;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	/// <summary>
	/// Abstract Object Service implementation for BW except the top level object.
	/// </summary>
	/// <seealso cref="IOsProviderNode">
	/// </seealso>
	public abstract class BWOsProviderSubLevel : BWOsProviderNode, IOsProviderNode, IOsNode, IOsSearch, IOsProviderSearch
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BWOsProviderSubLevel(IApplicationBase application, IRfcProxy rfcProxy) : base(application, rfcProxy)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal sealed override string getBWObjectServicesId()
		{
			return getId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal sealed override void setBWObjectServicesId(string id)
		{
			throw new UnsupportedOperationException();
		}

		protected internal override bool isBWObjectServicesRootNode()
		{
			return false;
		}
	}
}
