/*
 * Declares the platform service as a core service: string constants name the known platforms and
 * localization-key suffixes, and three getters report the active platform, its key suffix and an
 * exception helper.
 */
namespace dramevel.ip.bi.@base.service.platform
{
    using System.Runtime.CompilerServices;
    using global::dramevel.ip.bi.@base.service;
    using IKVM.Attributes;
    
    
    /**
     * The service interface of the Platform service.
     *
     **/
    [Implements(new string[] {
                "dramevel.ip.bi.base.service.ICoreService"})]
    public interface IPlatform : ICoreService
    {
        
        // These are the platform identifiers, and getPlatform returns a plain string, so callers
        // compare its result against these constants.
        const string PLATFORM_DEFAULT = "DEFAULT";

        const string PLATFORM_BOE = "BOE";

        const string PLATFORM_BOE_MDAS = "MDAS";

        const string PLATFORM_NW = "NW";

        const string PLATFORM_TOMCAT = "TOMCAT";

        const string BOE_SUFFIX = "";

        const string DEFAULT_SUFFIX = "";

        const string MDAS_SUFFIX = "_BOE";

        string getLocalizationKeySuffix();

        string getPlatform();

        IExceptionHelper getExceptionHelper();
        
        // This Java-hidden class holds a copy of the constants, but its literals are written out
        // separately, so a changed value must be changed in both places.
        [HideFromJava]
        public sealed class __Fields
        {
            public const string PLATFORM_DEFAULT = "DEFAULT";
            public const string PLATFORM_BOE = "BOE";
            public const string PLATFORM_BOE_MDAS = "MDAS";
            public const string PLATFORM_NW = "NW";
            public const string PLATFORM_TOMCAT = "TOMCAT";
            public const string BOE_SUFFIX = "";
            public const string DEFAULT_SUFFIX = "";
            public const string MDAS_SUFFIX = "_BOE";
            private __Fields()
            {
            }
        }
    }
}
