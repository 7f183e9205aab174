/*
 * Pairs a dispatcher with a fixed URL path. Two shared instances carry the server-info and
 * main-response service paths, and getUrl returns whatever string an instance was constructed
 * with. The public constructor allows further instances with other paths.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.poly.ina.@base.impl.connection;

namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection{
public class BocJsHttpDispatcher : AbstractInaHttpDispatcher
{
	public static BocJsHttpDispatcher SERVER_INFO{[HideFromJava] get{ return serverInfo;}}
	internal static BocJsHttpDispatcher serverInfo;
	public static BocJsHttpDispatcher INA_MAIN{[HideFromJava] get{ return inaMain;}}
	internal static BocJsHttpDispatcher inaMain;

	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private string url;
	[LineNumberTable(new byte[] {
		159, 149, 143
	})]
	static BocJsHttpDispatcher() {
		serverInfo = new BocJsHttpDispatcher("/sap/bc/ina/service/v2/GetServerInfo");
		inaMain = new BocJsHttpDispatcher("/sap/bc/ina/service/v2/GetResponse");
	}

	[LineNumberTable(new byte[] {
		159, 155, 104, 103
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public BocJsHttpDispatcher(string url)
	{
		
		// Stored without checks, so getUrl returns exactly what was passed, null included.
		this.url = url;
	}

	public override string getUrl()
	{
		return url;
	}
}
}
