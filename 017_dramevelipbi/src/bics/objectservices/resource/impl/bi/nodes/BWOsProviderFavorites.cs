/*
 * A favorites top-level node in the object services tree. It inherits its behaviour from
 * BWOsProviderTopLevel and reports the favorites node type and favorites master view. It refuses
 * addToHistory by throwing IllegalAccessError, and it answers true when asked whether its root
 * node has an initial call.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	[Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode" })]
	public class BWOsProviderFavorites : BWOsProviderTopLevel, dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode, dramevel.ip.bi.bics.objectservices.generic.IOsNode, dramevel.ip.bi.bics.objectservices.search.IOsSearch, dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearch
	{
		// Passes the application and proxy to the base constructor and adds nothing of its own.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			171,
			104
		})]
		public BWOsProviderFavorites(dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy)
			: base(application, rfcProxy)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(39)]
		public override dramevel.ip.bi.bics.objectservices.generic.OsNodeType getType()
		{
			return dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.SYS_FAVORITES_TOPLEVEL;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(49)]
		public override dramevel.ip.bi.bics.objectservices.generic.OsMasterView getMasterView()
		{
			return dramevel.ip.bi.bics.objectservices.generic.OsMasterView.FAVORITES;
		}

		// Always throws IllegalAccessError, so callers must not add this node to history.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(54)]
		public override void addToHistory()
		{
			throw java.lang.Throwable.__unmap(new java.lang.IllegalAccessError());
		}

		// Answers true, telling the base class logic that this node's root is reached with an
		// initial call.
		protected internal override bool hasRootNodeWithInitialCall()
		{
			return true;
		}
	}
}
