/*
 * Provider node for the history top level. It reports the SYS_HISTORY_TOPLEVEL node type and the
 * HISTORY master view, and passes its application and RFC proxy to BWOsProviderTopLevel. It
 * refuses to be added to history and makes no initial root-node call.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.objectservices.generic;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	[Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode" })]
	public class BWOsProviderHistory : BWOsProviderTopLevel, dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode
	{

			[LineNumberTable(new byte[] { 159, 171, 104})]
	public BWOsProviderHistory(dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy) : base(application, rfcProxy){}

			[LineNumberTable(39)]
	public override OsNodeType getType()
	{
		return OsNodeTypeTopLevel.SYS_HISTORY_TOPLEVEL;
	}

			[LineNumberTable(49)]
public override OsMasterView getMasterView()
		{
			return OsMasterView.HISTORY;
		}


			[LineNumberTable(54)]
public override void addToHistory()
		{
			// A history node cannot itself be added to history, so callers get an
			// IllegalAccessError.
			throw new java.lang.IllegalAccessError();
		}


	protected internal override bool hasRootNodeWithInitialCall()
		{
			return false;
		}
	}
}
