// ReSharper disable InconsistentNaming

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
    /// <summary>
    /// Origin values that can be passed in rfcOptions. Each origin has a plain form and an _SNC
    /// form.
    /// </summary>
    public class BwConstants
    {
        /// <summary>
        /// BwSystemOrigin for BwSystemGroup provided in rfcOptions
        /// </summary>
        public const string BwSystemOriginGroup = "MS_SEL_GROUPS";

        public const string BwSystemOriginGroupSnc = "MS_SEL_GROUPS_SNC";

        /// <summary>
        /// BwSystemOrigin for application provided in rfcOptions
        /// </summary>
        public const string BwSystemOriginApplication = "MS_SEL_SERVER";

        public const string BwSystemOriginApplicationSnc = "MS_SEL_SERVER_SNC";

        /// <summary>
        /// BwSystemOrigin for user specified system provided in rfcOptions
        /// </summary>
        public const string BwSystemOriginUserSpecified = "USEREDIT";

        public const string BwSystemOriginUserSpecifiedSnc = "USEREDIT_SNC";
    }
}
