/*
 * Selects which component the support service returns settings for.
 */
namespace DrameVel.Cof.Interfaces.Support
{
    public enum AdvancedSupportCapables
    {
        Cof,
        EpmPlugin,
        AnalysisOfficePlugin
    }
}
