using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    [Configuration]
    public class LandscapeConfiguration
    {
        /// <summary>
        /// One shared instance; the setting is read anew on each property access.
        /// </summary>
        public static LandscapeConfiguration Instance { get; } = new LandscapeConfiguration();
        
        /// <summary>
        /// Decides whether the service will cache sapui5-landscape XML on disk
        /// </summary>
        public ITypedSetting<bool> CacheSapUiLandscapeXml => ConfigurationGlobals.ToPublicAdminSetting("CacheSapUiLandscapeXml", false, "Cof", true, true, false);
    }
}
