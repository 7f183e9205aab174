using System;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational
{
	/// <summary>
	/// Service Description of the <see cref="IRelationalQuery"/>. This is the OUTER interface. Changes in this interface
	/// will effect the OUTERSIDE behavior (=mainly the query behavior). Carefull when changing IRelationalServiceDescription
	/// since this interface is deegated to clients. 
	/// 
	/// When the <see cref="IRelationalQuery"/> is set up catalog/schema/table of the query are stored in the HANA Table Lookup.
	/// If the HANA Lookup does not exist the creation will failed. At the moment this happens only in debugger ITE.
	/// 
	/// @version 7.0
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.base.application.service.ISystemServiceWithVariablesDescription"})]
	[SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/ISystemServiceWithVariablesDescription<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IRelationalQuery;>;")]
	public interface IRelationalServiceDescription : ISystemServiceWithVariablesDescription, ISystemServiceDescription, IServiceDescription, ISessionBoundObject, IServiceWithVariablesDescription
	{

		// Configuration key for the catalog of the relational query. Its value, together with
		// SCHEMA and TABLE, is stored in the HANA table lookup when the query is set up.
		public const string CATALOG = "CATALOG";
		/// <summary>
		/// static to configure the schema or null
		/// </summary>
		public const string SCHEMA = "SCHEMA";
		/// <summary>
		/// static to configure requested tables. </summary>
		public const string TABLE = "TABLE";

		// Configuration key for a raw SQL statement. It is a configuration key, as CATALOG, SCHEMA
		// and TABLE are.
		public const string SQL_STRING = "SQL_STRING";
	}
}
