/*
 * Initial state plus three landscape sources: COM API, fallback, or logon ini.
 */
namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    public enum SapLogonMode
    {
        Initial,
        UseSapUiLandscapeComApi,
        UseSapUiLandscapeFallback,
        UseSapLogonIni
    }
}
