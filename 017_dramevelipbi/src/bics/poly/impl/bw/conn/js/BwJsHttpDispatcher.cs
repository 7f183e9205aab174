/*
 * Provides fixed HTTP dispatchers for the InA endpoints of a BW server, one each for server info,
 * single requests and batch processing, and getUrl returns the path each was built with.
 */
using dramevel.ip.bi.bics.poly.ina.@base.impl.connection;


namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js
{
	
	public class BwJsHttpDispatcher : AbstractInaHttpDispatcher
	{
		static BwJsHttpDispatcher()
		{
			BwJsHttpDispatcher.serverInfo = new BwJsHttpDispatcher("/sap/bw/ina/GetServerInfo");
			BwJsHttpDispatcher.inaMain = new BwJsHttpDispatcher("/sap/bw/ina/GetResponse");
			BwJsHttpDispatcher.inaBatch = new BwJsHttpDispatcher("/sap/bw/ina/BatchProcessing");
		}
		
		
		/// <summary>
		/// Private, so instances come from the static constructor, which builds one per endpoint
		/// path.
		/// </summary>
		private BwJsHttpDispatcher(string url)
		{
			this.url = url;
		}
		public static BwJsHttpDispatcher SERVER_INFO { get { return BwJsHttpDispatcher.serverInfo; } }
		public static BwJsHttpDispatcher INA_MAIN { get { return BwJsHttpDispatcher.inaMain; } }
		public static BwJsHttpDispatcher INA_BATCH { get { return BwJsHttpDispatcher.inaBatch; } }
		
		
		public override string getUrl()
		{
			return this.url;
		}
		
		
		internal static BwJsHttpDispatcher serverInfo;
		
		internal static BwJsHttpDispatcher inaMain;
		
		internal static BwJsHttpDispatcher inaBatch;
		
		private readonly string url;
	}
}
