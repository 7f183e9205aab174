/*
 * Top-level object-services node for the info-area folder tree, built on the shared top-level base
 * with an application and an RFC proxy. It reports the info-area top-level node type and the
 * folders master view, and it answers false to the base class's question about a root node with an
 * initial call. Asking it to add itself to history throws IllegalAccessError.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.objectservices.generic;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	[Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode" })]
	public class BWOsProviderInfoArea : BWOsProviderTopLevel, dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode, dramevel.ip.bi.bics.objectservices.generic.IOsNode, dramevel.ip.bi.bics.objectservices.search.IOsSearch, dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearch
	{
		[LineNumberTable(new byte[] { 159, 171, 104 }), MethodImpl(MethodImplOptions.NoInlining)]
		public BWOsProviderInfoArea(IApplicationBase application, IRfcProxy rfcProxy) : base(application, rfcProxy)
		{


		}

		[LineNumberTable(39), MethodImpl(MethodImplOptions.NoInlining)]
		public override OsNodeType getType()
		{
			return OsNodeTypeTopLevel.SYS_INFOAREA_TOPLEVEL;
		}

		[LineNumberTable(49), MethodImpl(MethodImplOptions.NoInlining)]
		public override OsMasterView getMasterView()
		{
			return OsMasterView.FOLDERS;
		}

		[LineNumberTable(54), MethodImpl(MethodImplOptions.NoInlining)]
		public override void addToHistory()
		{
			// Adding this node to history is not allowed: the call raises IllegalAccessError
			// instead of doing nothing.
			throw java.lang.Throwable.__unmap(new java.lang.IllegalAccessError());
		}

		protected internal override bool hasRootNodeWithInitialCall()
		{
			return false;
		}
	}
}
