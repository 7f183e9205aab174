using DrameVel.Cof.Framework;

namespace DrameVel.Cof.Core.Help
{
    /// <summary>
    /// Contains product-specific strings for the version of the product.
    /// </summary>
    public static class OnlineHelpParameters
    {
        private const string AoProductId = "ca9c58444d64420d99d6c136a3207632";
        private const string AoSacProductId = "b25c777a2c8c4e3da2f472cce24f289c";
        private const string AoProductName = "SAP_BUSINESSOBJECTS_ANALYSIS_OFFICE";
        private const string AoSacProductName = "SAP_ANALYSIS_OFFICE_CLOUD";

        /// <summary>
        /// Provides the name of the default product. 
        /// </summary>
        public static string DefaultProductName
        {
            // A missing office application counts as the full product, so the name is defined even
            // before startup finishes.
            get
            {
                if (FrameworkGlobals.CofOfficeApplication?.IsSacRestrictedVersion ?? false)
                {
                    return AoSacProductName;
                }
                else
                {
                    return AoProductName;
                }
            }
        }

        /// <summary>
        /// Provides the id of the default product. 
        /// </summary>
        public static string DefaultProductId
        {
            // Follows the same rule as DefaultProductName, so the id and the name always refer to
            // the same product.
            get
            {
                if (FrameworkGlobals.CofOfficeApplication?.IsSacRestrictedVersion ?? false)
                {
                    return AoSacProductId;
                }
                else
                {
                    return AoProductId;
                }
            }
        }
    }
}
