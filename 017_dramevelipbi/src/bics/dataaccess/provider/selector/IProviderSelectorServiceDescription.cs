using global::System;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;

using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.bics.dataaccess.provider.selector
{
	/// <summary>
	/// Service Description of the <see cref="IProviderQueryView"/>. This is the OUTER interface. Changes in this interface
	/// will effect the OUTERSIDE behavior (=mainly the query behavior). 
	/// @version 7.3
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric"})]
	[SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelectorServiceDescriptionGeneric<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelector;>;")]
	public interface IProviderSelectorServiceDescription : IProviderSelectorServiceDescriptionGeneric, ISystemServiceWithVariablesDescription, ISystemServiceDescription, IServiceDescription, ISessionBoundObject, IServiceWithVariablesDescription
	{

		// Key under which the selection object is registered for the query view. Renaming this
		// string breaks lookups that use the literal instead of the constant.
		public const string SELECTION_OBJECT = "SELECTION_OBJECT";

		/// <summary>
		/// Set the due date for the query view service. The default is null. When due date day equals 
		/// actual day, the actual state of the master data tables in storage is always considered.
		/// If due date != actual day, the historical information stored for this day is displayed.
		/// </summary>
		/// <param name="d"> due date for query execution </param>
		void setDueDate(Date d);


		/// <summary>
		/// get dueDate </summary>
		/// <returns> due date for query execution </returns>
		Date getDueDate();

	}
}
