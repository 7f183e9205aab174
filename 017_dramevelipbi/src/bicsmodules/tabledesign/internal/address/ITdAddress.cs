/*
 * Declares the base contract for table design addresses. Each address reports its address type and
 * the deserializer for it, lists the parent operations that refer to it, tells whether it is
 * present in a given grid matrix engine, and resolves to a table design context through a
 * TableDesignManager.
 */
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address
{
	public interface ITdAddress:ITdAxisSupport
	{
		bool isPresent(TdMxGridMatrixEngine engine);
		
		/// <summary> Get all parent operations of this address. </summary>
		/// <returns> list of {@link ITdOperationAddLine}s
		/// </returns>
		java.util.List getParentOperations();
		
		TdAddressType getAddressType();
		
		TdAddressDeserializer deserializationMethod();
		
		ITableDesignContext getContext(TableDesignManager manager);
		
		/// <summary>
		/// XML tag names, one for a single address and one for a list of addresses.
		/// </summary>
		public const System.String XML_TAG = "ADDRESS";
		public const System.String XML_LIST_TAG = "ADDRESS_LIST";
	}
}
