/*
 * Holds the hex color strings used for selected and unselected item backgrounds.
 */
namespace BiControls.VariablePrompt
{
    public class Constants
    {
        public const string SELECTED_ITEM_COLOR_CODE = "#cce5ff";
        public const string UNSELECTED_ITEM_COLOR_CODE = "#fff";
    }
}
