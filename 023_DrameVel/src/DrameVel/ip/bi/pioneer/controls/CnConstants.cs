/*
 * Shared constants for the controls: a ribbon XML namespace prefix and id type, the Excel cell
 * context menu name, and a horizontal control gap.
 */
namespace dramevel.ip.bi.pioneer.controls
{
	public class CnConstants
	{
		public const string cXML_NAME_SPACE_idQ = "x";
		public const string cRIBBONXML_IDTYPE_IDQ = "idQ";

		public static string EXCEL_CONTEXT_MENU_NAME = "Cell";

		public const int
			cCONTROLS_GAP_HORIZONTAL = 6;
	}
}
