using System.Xml.Serialization;
using dramevel.bi.et.analyzer.api.variables;

namespace dramevel.bi.et.analyzer.api
{
	/// <summary>
	/// The deserialized model of a workbook page: its workbook properties, data providers, items and
	/// variables. It is serialized as the PAGE element that the workbook conversion reads.
	/// </summary>
	[XmlRoot( "PAGE" )]
	public struct BExDeSer_Page
	{
		public string VERSION;

		[XmlArray( "T_PROPERTIES" )]
		public BExDeSer_Properties[] Properties;

		[XmlArray( "T_DATAPROVIDER" )]
		public BExDeSer_DataProvider[] DataProviders;

		[XmlArray( "T_ITEMS" )]
		public BExDeSer_Item[] Items;

		[XmlElement( "VARIABLE_CONTAINER" )]
		public BExDeSer_VariableContainer VariableContainer;
	}

	/// <summary>
	/// One property, an ID and its value, of the workbook or of a data provider's request.
	/// </summary>
	[XmlType( "RRX_PROPERTIES" )]
	public struct BExDeSer_Properties
	{
		public string ID;
		public string VALUE;
	}
}
