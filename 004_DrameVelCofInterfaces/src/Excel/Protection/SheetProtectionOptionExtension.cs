/*
 * Checks that every bit of option is set in options; a zero option always passes.
 */
namespace DrameVel.Cof.Interfaces.Excel.Protection
{
    public static class SheetProtectionOptionExtension
    {
        public static bool IsEnabled(this SheetProtectionOption options, SheetProtectionOption option)
        {
            return (options & option) == option;
        }
    }
}
