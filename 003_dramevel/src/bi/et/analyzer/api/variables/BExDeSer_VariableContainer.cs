using System.Xml.Serialization;

namespace dramevel.bi.et.analyzer.api.variables
{
	/// <summary>
	/// The variables of the page as the older releases keep them: each variable once, and its values.
	/// </summary>
	public struct BExDeSer_VariableContainer
	{
		[XmlArray( "DEFINITIONS" )]
		public BExDeSer_VariableDefinition[] Definitions;

		[XmlArray( "VALUES" )]
		public BExDeSer_VariableValues[] Values;
	}

	[XmlType( "VARIABLE_DEFINITION" )]
	public struct BExDeSer_VariableDefinition
	{
		public string VNAM;
	}

	[XmlType( "VARIABLE_VALUE" )]
	public struct BExDeSer_VariableValues
	{
		public string VNAM;
		public string SIGN;
		public string OPT;
		public string LOW;
		public string HIGH;
	}
}
