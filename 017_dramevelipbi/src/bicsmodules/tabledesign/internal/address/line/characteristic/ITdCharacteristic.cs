using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
	/// <summary> 
	/// 
	/// characteristic information
	/// means set of {@link TdCharacteristicAddressPart}, which are unambigously related to documentates characteristic
	/// e.g. name, this characteristic in {@link TdQuerySpecification} or {@link TdResultSpecification}
	/// or
	/// has same context as a result set line
	/// 
	/// 
	/// </summary>
	public interface ITdCharacteristic:ITdCharacteristicRelated, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable
	{
		
		/// <summary>
		/// Hides ITdAddress.XML_TAG, so characteristic addresses are written under their own
		/// element name, while the list tag still comes from ITdAddress.
		/// </summary>
		public const System.String XML_TAG = "CHARACTERISTIC";
	}
}
