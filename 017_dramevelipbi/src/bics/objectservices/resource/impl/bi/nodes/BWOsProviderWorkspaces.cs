/*
 * A fixed top-level object-services node for workspaces. It reports the SYS_WORKSPACES_TOPLEVEL
 * type and the WORKSPACES master view, refuses to be added to history, and says it has no root
 * node with an initial call. All other behaviour comes from BWOsProviderTopLevel.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;


	[Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode" })]
	public class BWOsProviderWorkspaces : BWOsProviderTopLevel, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode, global::dramevel.ip.bi.bics.objectservices.generic.IOsNode, global::dramevel.ip.bi.bics.objectservices.search.IOsSearch, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearch
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 166, 104 })]
		public BWOsProviderWorkspaces(global::dramevel.ip.bi.@base.application.IApplicationBase application, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy) : base(application, rfcProxy)
		{
		}

		[LineNumberTable((ushort)32)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType getType()
		{
			return global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.SYS_WORKSPACES_TOPLEVEL;
		}

		[LineNumberTable((ushort)40)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.objectservices.generic.OsMasterView getMasterView()
		{
			return global::dramevel.ip.bi.bics.objectservices.generic.OsMasterView.WORKSPACES;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)48)]
		public override void addToHistory()
		{
			// Workspaces cannot be recorded in history; any call throws IllegalAccessError.
			throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalAccessError());
		}

		protected internal override bool hasRootNodeWithInitialCall()
		{
			// Constant false, so this node never reports a root node reached by an initial call.
			return false;
		}
	}
}
