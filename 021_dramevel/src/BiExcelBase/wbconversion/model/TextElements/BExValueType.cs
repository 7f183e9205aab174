/*
 * Value kinds for a text element: key, text or undefined.
 */
namespace BiExcelBase.wbconversion.model.TextElements
{
	internal enum BExValueType
	{
		Key,
		Text,
		Undefined
	}
}
