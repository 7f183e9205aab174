/*
 * Groups two integer constants and one menu bar name string for shared use.
 */
namespace DrameVel.Cof.Framework.Excel
{
    public class ExcelConstants
    {
        public const int MENU_ITEM_TYPE = 1;
        public const int NEW_MENU = 18;
        public static readonly string EXCEL_WORKSHEET_MENU_BAR_NAME = "Worksheet Menu Bar";
    }
}
