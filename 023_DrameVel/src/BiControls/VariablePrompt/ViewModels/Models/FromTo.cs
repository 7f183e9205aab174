/*
 * Tells apart the from value and the to value of a range.
 */
namespace BiControls.VariablePrompt.ViewModels.Models
{
    public enum FromTo
    {
        FromValue,
        ToValue
    }
}
