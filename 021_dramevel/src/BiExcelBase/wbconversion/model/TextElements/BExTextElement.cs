/*
 * Plain value type pairing a symbol kind, an ID and a value type.
 */
namespace BiExcelBase.wbconversion.model.TextElements
{
	internal struct BExTextElement
	{
		public BExSymbolType SymbolType;
		public string ID;
		public BExValueType ValueType;
	}
}
