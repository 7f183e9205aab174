using global::System;
using global::dramevel.ip.bi.bics.poly.api.service;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.logging;

namespace dramevel.ip.bi.bics.poly.api.connection
{

	/// <summary>
	/// Factory that generates <code>IPolyConnection</code> instances.
	/// 
	/// <h2>Service name<a name="Service_name"></a></h2>
	/// As <code>IPolyService</code>, this interface specifies a <code>SERVICE_NAME</code>.
	/// This is due to the fact that the SPI uses an SDK implementation in productive usage 
	/// but may use a mock, too.
	/// 
	/// @param <MeasureT> Type of queried measures
	/// @param <DimensionT> Type of queried dimensions
	/// @param <MemberT> Type of queried members
	/// @param <AttributeT> Type of queried dimension attributes
	/// @param <AttributeMemberT> Type of queried members of a queried attribute
	/// @param <TupleT> Type of result tuples
	/// @param <DataCellT> Type of result data cells
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.service.IPolyService"})]
	public interface IPolyConnectionFactory : IPolyService
	{
		/// <summary>
		/// The service name of the connection factory service configured in an OSGI 
		/// file or as method parameters as described in
		/// <seealso cref="#Service_name Service name"/>.
		/// </summary>
public const string SERVICE_NAME = "IPOLY_CONNECTION_SERVICE";

		/// <summary>
		/// Returns the type of the connection. Possible values could be BAPI
		/// or OLEDB. 
		/// </summary>
		/// <returns> the type of the connection </returns>
		string getConnectionType();

		/// <summary>
		/// Creates a new connection.
		/// </summary>
		/// <param name="ipcr"> the connection resource of the new connection </param>
		/// <param name="ipmf"> the factory providing all factory methods needed for the instantiation of
		/// the different classes of the CM API and the server </param>
		/// <returns> the created connection object; null if no new connection could have been created </returns>
		[SignatureAttribute("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/poly/api/connection/resource/IPolyConnectionResource;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnection<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		IPolyConnection newConnection(IPolyConnectionResource ipcr, IPolyMultiFactory ipmf);

		/// <summary>
		/// Creates a new connection base.
		/// </summary>
		/// <param name="ipcr"> the connection resource of the new connection base </param>
		/// <returns> the created connection base object; null if no new connection base could have been created </returns>
		IPolyConnectionBase newConnectionBase(IPolyConnectionResource ipcr);

		/// <summary>
		/// Initializes and creates a new <code>IPolyMultiFactory</code> and passes the 
		/// new class to the internal connection object. As a result the new factory instance also replaces
		/// the old up-to-now factory instance that was passed to the connection in
		/// the constructor. Even all further converter instances will have the new factory 
		/// instance. This method is especially useful when the user wants to change 
		/// the logging to a new property file.
		/// </summary>
		/// <param name="p">   Properties for the connection. </param>
		/// <param name="ippf"> Properties file in which properties are stored. </param>
		/// <param name="iplf"> Logger factory used by the module. </param>
		/// <returns> the created connection resource object; null if no
		/// connection resource could have been created
		/// </returns>
		IPolyConnectionResource createConnectionResource(Properties p, IPolyPropertiesFile ippf, IPolyLoggerFactory iplf);

		/// <summary>
		/// Returns static capabilities for a specific connection type.
		/// </summary>
		/// <returns> IPolyCapabilitiesStatic object that holds all the capabilities of the connection </returns>
		dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStatic getStaticCapabilities();

		/// <summary>
		/// Returns an IPolyTestFeatures object that includes some specific features for testing and debugging purposes.
		/// </summary>
		/// <returns> IPolyTestFeatures object </returns>
		IPolyTestFeatures getTestFeatures();
	}

}
