using System.Xml.Serialization;

namespace dramevel.bi.et.analyzer.api
{
	/// <summary>
	/// An item of the page (grid, text element, navigation block, ...), described by its properties.
	/// </summary>
	[XmlType( "RSR_SX_ITEM" )]
	public struct BExDeSer_Item
	{
		[XmlElement( "NAME" )]
		public string Name;

		[XmlArray( "T_ITEM_PROPERTIES" )]
		public BExDeSer_ItemProp[] Properties;
	}

	/// <summary>
	/// One property of an item. A property given several values repeats its name with a rising index.
	/// </summary>
	[XmlType( "ITEM_PROPERTY" )]
	public struct BExDeSer_ItemProp
	{
		public string Name;
		public int Index;
		public string Value;
	}
}
