/*
 * Names property value kinds with explicit numbers 0 to 4, None being 0.
 */
namespace BiControls.SystemReplacement.ViewModel
{
    public enum PropertyValueTypes
    {
        None = 0,
        String = 1,
        Boolean = 2,
        Enumeration = 3,
        Number = 4
    }
}
