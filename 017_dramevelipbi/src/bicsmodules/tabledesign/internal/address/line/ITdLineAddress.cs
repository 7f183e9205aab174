using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{
	/// <summary> 
	/// 
	/// line address is not neccessarily sensitive for all changes of tabledesign e.g. return different information after lineOP,
	///  because it can refer to something like catalog as addresspart
	///  see: <seealso cref="TdLineAddressType"/>
	///  
	///  a line address does not necessarily have to be member resp. characteristic address
	///  a line address is not used by a single operation but maybe by a set of operations
	/// 
	/// <seealso cref="ITdLineAddressFacade"/> 
	/// 
	/// </summary>
	public interface ITdLineAddress:ITdAddress, ITdAxisSupport, ITdLineLocatable
	{
		/// <summary>
		/// Type name that identifies line addresses among the address types.
		/// </summary>
		public const System.String TYPE = "LINE_ADDRESS";
		
		TdLineAddressType getLineAddressType();
		
		/// <summary>
		/// Redeclared from ITdAddress with the same signature, so one implementation satisfies both
		/// interfaces.
		/// </summary>
		ITableDesignContext getContext(TableDesignManager manager);
	}
}
