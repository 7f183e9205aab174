/*
 * Kinds of symbol a BExTextElement can carry: variable, filter, constant.
 */
namespace BiExcelBase.wbconversion.model.TextElements
{
	internal enum BExSymbolType
	{
		Variable,
		Filter,
		Constant
	}
}
